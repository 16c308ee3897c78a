/*
 * Moves text into and out of a control by reflection, calling the first public Load or Save method
 * that has two parameters and whose first parameter is named stringData.
 */
using System.Reflection;
using System.Windows.Forms;

namespace SuperSpellCheckerLibrary
{
	class TextControlProxy
	{
		public static void LoadRTF(Control c, string text)
		{
			// Load the object from its text
			object[] methodparams = new object[] { text, 8 };   // Options 8 = As RTF

			var cType = c.GetType();
			foreach (MethodInfo method in cType.GetMethods())
			{
				var pInfo = method.GetParameters();

				if (method.Name == "Load" && pInfo.Length == 2
					&& pInfo[0].Name == "stringData")
				{
					method.Invoke(c, methodparams);
					break;
				}
			}
		}

		public static string SaveRTF(Control c)
		{
			// Get the RTF
			object[] methodparams = new object[] { "", 8 };   // Options 8 = As RTF

			var cType = c.GetType();
			foreach (MethodInfo method in cType.GetMethods())
			{
				var pInfo = method.GetParameters();

				if (method.Name == "Save" && pInfo.Length == 2
					&& pInfo[0].Name == "stringData")
				{
					method.Invoke(c, methodparams);
					break;
				}
			}
			// If Save takes stringData by reference, Invoke writes the result back into this array
			// slot. When no method matches, the empty string is returned.
			return (string)methodparams[0];
		}
	}
}
