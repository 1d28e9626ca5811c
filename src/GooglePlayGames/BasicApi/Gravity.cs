namespace GooglePlayGames.BasicApi {
	// Flags for where to place popups.  These are OR'ed together like flags.
	public enum Gravity {
		/// <summary>
		/// Values combine with OR. TOP | CENTER_HORIZONTAL gives 0x31. LEFT and RIGHT both contain
		/// the 0x01 bit.
		/// </summary>
		TOP = 0x30,
	    BOTTOM = 0x50,
		LEFT = 0x03,
		RIGHT = 0x05,
	  	CENTER_HORIZONTAL = 0x01,
	}
}
