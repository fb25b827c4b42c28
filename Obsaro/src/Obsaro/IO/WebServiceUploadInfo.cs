/*
 * Holds an upload's error flag and message text, the text starting empty rather than null.
 */
using System.Windows.Forms;
using Obsaro.Util;
using Obsaro.IO;

namespace Obsaro.IO
{
	public class WebServiceUploadInfo
	{
		public bool	HasError;
		public string InfoText = string.Empty;
	}
}
