using UnityEngine;

namespace MyLibrary
{
	public class MyMethod
	{
		/// <summary>
		/// Puts a copy of the Resources prefab of that name into the scene.
		/// </summary>
		public static GameObject setInstantiate(string strName)
		{
			return (GameObject)Object.Instantiate(Resources.Load(strName));
		}

		/// <summary>
		/// Puts goChild under goParent's child named strName, with that local scale and position.
		/// </summary>
		public static void setParrent(ref GameObject goChild, ref GameObject goParent, Vector3 vecScale, Vector3 vecPos, string strName)
		{
			goChild.transform.parent = goParent.transform.FindChild(strName);
			goChild.transform.localScale = vecScale;
			goChild.transform.localPosition = vecPos;
		}
	}
}
