// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject): there is no Java side; calls are logged.
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		public readonly string className;
		public AndroidJavaObject(string className) { this.className = className; }
		public T GetStatic<T>(string field) => default;
		public void CallStatic(string method, params object[] args) => Debug.Log("Android " + className + "." + method);
	}
	public class AndroidJavaClass : AndroidJavaObject { public AndroidJavaClass(string className) : base(className) { } }
}
