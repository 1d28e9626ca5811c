/*
 * String constants, one per achievement, that the game passes where it reports one; each value is
 * spelled exactly like its constant's name. Being const, each string is copied into the code that
 * reads it when that code is compiled, so a changed value only takes effect where the readers are
 * rebuilt too.
 */
using UnityEngine;

/// <summary>
/// The Play Games achievement ids that the game reports.
/// </summary>
public static class GPGSIds {

	/// <summary>
	/// A single achievement outside the season groups, as are the last three constants.
	/// </summary>
	public const string achievement_bandit = "achievement_bandit";
	/// <summary>
	/// The season groups start here: for each of hill, parking, race, rally and traffic there are
	/// seasons 1 to 3, and each season has an id with no suffix followed by its _2 and _3 ids, nine
	/// ids per mode in all.
	/// </summary>
	public const string achievement_seasonhill1 = "achievement_seasonhill1";
	public const string achievement_seasonhill1_2 = "achievement_seasonhill1_2";
	/// <summary>
	/// The same order, bare id then _2 then _3, holds in every season of every group below.
	/// </summary>
	public const string achievement_seasonhill1_3 = "achievement_seasonhill1_3";
	public const string achievement_seasonhill2 = "achievement_seasonhill2";
	public const string achievement_seasonhill2_2 = "achievement_seasonhill2_2";
	public const string achievement_seasonhill2_3 = "achievement_seasonhill2_3";
	public const string achievement_seasonhill3 = "achievement_seasonhill3";
	public const string achievement_seasonhill3_2 = "achievement_seasonhill3_2";
	public const string achievement_seasonhill3_3 = "achievement_seasonhill3_3";
	/// <summary>
	/// The groups follow each other in alphabetical order of their values, and so does the whole
	/// list, with the single ids placed where their names sort.
	/// </summary>
	public const string achievement_seasonparking1 = "achievement_seasonparking1";
	public const string achievement_seasonparking1_2 = "achievement_seasonparking1_2";
	public const string achievement_seasonparking1_3 = "achievement_seasonparking1_3";
	public const string achievement_seasonparking2 = "achievement_seasonparking2";
	public const string achievement_seasonparking2_2 = "achievement_seasonparking2_2";
	public const string achievement_seasonparking2_3 = "achievement_seasonparking2_3";
	public const string achievement_seasonparking3 = "achievement_seasonparking3";
	public const string achievement_seasonparking3_2 = "achievement_seasonparking3_2";
	public const string achievement_seasonparking3_3 = "achievement_seasonparking3_3";
	public const string achievement_seasonrace1 = "achievement_seasonrace1";
	public const string achievement_seasonrace1_2 = "achievement_seasonrace1_2";
	public const string achievement_seasonrace1_3 = "achievement_seasonrace1_3";
	public const string achievement_seasonrace2 = "achievement_seasonrace2";
	public const string achievement_seasonrace2_2 = "achievement_seasonrace2_2";
	public const string achievement_seasonrace2_3 = "achievement_seasonrace2_3";
	public const string achievement_seasonrace3 = "achievement_seasonrace3";
	public const string achievement_seasonrace3_2 = "achievement_seasonrace3_2";
	public const string achievement_seasonrace3_3 = "achievement_seasonrace3_3";
	public const string achievement_seasonrally1 = "achievement_seasonrally1";
	public const string achievement_seasonrally1_2 = "achievement_seasonrally1_2";
	public const string achievement_seasonrally1_3 = "achievement_seasonrally1_3";
	public const string achievement_seasonrally2 = "achievement_seasonrally2";
	public const string achievement_seasonrally2_2 = "achievement_seasonrally2_2";
	public const string achievement_seasonrally2_3 = "achievement_seasonrally2_3";
	public const string achievement_seasonrally3 = "achievement_seasonrally3";
	public const string achievement_seasonrally3_2 = "achievement_seasonrally3_2";
	public const string achievement_seasonrally3_3 = "achievement_seasonrally3_3";
	/// <summary>
	/// Traffic is the last of the five season groups; its _3 ids close the run of 45 season ids.
	/// </summary>
	public const string achievement_seasontraffic1 = "achievement_seasontraffic1";
	public const string achievement_seasontraffic1_2 = "achievement_seasontraffic1_2";
	public const string achievement_seasontraffic1_3 = "achievement_seasontraffic1_3";
	public const string achievement_seasontraffic2 = "achievement_seasontraffic2";
	public const string achievement_seasontraffic2_2 = "achievement_seasontraffic2_2";
	public const string achievement_seasontraffic2_3 = "achievement_seasontraffic2_3";
	public const string achievement_seasontraffic3 = "achievement_seasontraffic3";
	public const string achievement_seasontraffic3_2 = "achievement_seasontraffic3_2";
	public const string achievement_seasontraffic3_3 = "achievement_seasontraffic3_3";
	/// <summary>
	/// These last three ids, like the first, belong to no season and carry no _2 or _3 step.
	/// </summary>
	public const string achievement_traditional_update = "achievement_traditional_update";
	public const string achievement_welcome_to_selneto_simulation = "achievement_welcome_to_selneto_simulation";
	public const string achievement_zakonoposlushnii = "achievement_zakonoposlushnii";
}
