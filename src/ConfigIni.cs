using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace RegistryAccess
{
	/// <summary>
	/// The program's settings file, read and written by the rules of Windows' private-profile
	/// functions: section and key names match whatever their case, a missing file, section or key
	/// reads as "", and a write changes only the line of its key (adding the key, or the section,
	/// when it is not there).
	/// </summary>
	public class ConfigIni
	{
		/// <summary>The INI file the program reads and writes.</summary>
		public string m_strConfigIni = "";

		public string GetINIValue(string strFile, string strSection, string strKey)
		{
			List<string> arrLines = ReadLines(strFile);
			int iInsert;
			int iLine = FindKey(arrLines, strSection, strKey, out iInsert);
			if (iLine < 0)
			{
				return "";
			}
			string strValue = arrLines[iLine].Substring(arrLines[iLine].IndexOf('=') + 1).Trim();
			// A value in double quotes is returned without them.
			if (strValue.Length > 1 && strValue[0] == '"' && strValue[strValue.Length - 1] == '"')
			{
				strValue = strValue.Substring(1, strValue.Length - 2);
			}
			return strValue;
		}

		public void WriteINIValue(string strFile, string strSection, string strKey, string strValue)
		{
			List<string> arrLines = ReadLines(strFile);
			int iInsert;
			int iLine = FindKey(arrLines, strSection, strKey, out iInsert);
			if (iLine >= 0)
			{
				arrLines[iLine] = arrLines[iLine].Substring(0, arrLines[iLine].IndexOf('=')).Trim() + "=" + strValue;
			}
			else if (iInsert >= 0)
			{
				arrLines.Insert(iInsert, strKey + "=" + strValue);
			}
			else
			{
				arrLines.Add("[" + strSection + "]");
				arrLines.Add(strKey + "=" + strValue);
			}
			File.WriteAllLines(strFile, arrLines.ToArray(), Encoding.Default);
		}

		private static List<string> ReadLines(string strFile)
		{
			return File.Exists(strFile) ? new List<string>(File.ReadAllLines(strFile, Encoding.Default)) : new List<string>();
		}

		/// <summary>
		/// Returns the line of the key in the first section of that name, or -1. iInsert is the
		/// line after the section's last non-blank line, or -1 when there is no such section.
		/// </summary>
		private static int FindKey(List<string> arrLines, string strSection, string strKey, out int iInsert)
		{
			bool bInSection = false;
			iInsert = -1;
			for (int i = 0; i < arrLines.Count; i++)
			{
				string strLine = arrLines[i].Trim();
				if (strLine.StartsWith("[") && strLine.EndsWith("]"))
				{
					if (bInSection)
					{
						break;
					}
					bInSection = String.Equals(strLine.Substring(1, strLine.Length - 2).Trim(), strSection, StringComparison.OrdinalIgnoreCase);
					if (bInSection)
					{
						iInsert = i + 1;
					}
				}
				else if (bInSection && strLine.Length > 0)
				{
					iInsert = i + 1;
					int iEquals = strLine.IndexOf('=');
					if (iEquals > 0 && String.Equals(strLine.Substring(0, iEquals).Trim(), strKey, StringComparison.OrdinalIgnoreCase))
					{
						return i;
					}
				}
			}
			return -1;
		}
	}
}
