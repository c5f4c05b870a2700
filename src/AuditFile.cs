using System;
using System.IO;

namespace AldaRia
{
	/// <summary>
	/// The audit trail: every message is appended to the audit file as one time-stamped line.
	/// </summary>
	public class AuditFile
	{
		private string m_strFileName;

		public AuditFile(string strFileName)
		{
			m_strFileName = strFileName;
		}

		public void Write(string strMessage)
		{
			using (StreamWriter cFile = new StreamWriter(m_strFileName, true))
			{
				cFile.WriteLine(DateTime.Now.ToString("MM-dd-yy HH:mm:ss") + "  " + strMessage);
			}
		}
	}
}
