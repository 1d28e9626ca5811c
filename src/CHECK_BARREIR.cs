using UnityEngine;

public class CHECK_BARREIR : MonoBehaviour 
{
	/// <summary>
	/// Needs a Renderer on this object. Any camera seeing it counts, the editor scene view
	/// included.
	/// </summary>
	void OnBecameVisible()
	{
		// если объект менеджера шлагбаума стал виден то
		// включаем управление шлагбаумом
		BARRIER_CONTROL.visible = true;
	}

	void OnBecameInvisible()
	{
		// если объект менеджера шлагбаума не виден то
		// выключаем управление шлагбаумом
		BARRIER_CONTROL.visible = false;
	}
}
