using System.Drawing;
using System.IO;

namespace NorviTec.Properties
{
	/// <summary>
	/// Obrázky panelu nástrojů. Each is Properties/Images/&lt;name&gt;.png, embedded as
	/// NorviTec.Properties.Images.&lt;name&gt;.png; the files are blank placeholders until real art
	/// replaces them.
	/// </summary>
	internal class Resources
	{
		private static Bitmap Get(string name)
		{
			using (Stream s = typeof(Resources).Assembly.GetManifestResourceStream("NorviTec.Properties.Images." + name + ".png"))
			using (var b = new Bitmap(s))
			{
				// A copy, because a Bitmap read from a stream needs the stream for its lifetime.
				return new Bitmap(b);
			}
		}

		internal static Bitmap _new { get { return Get("new"); } }
		internal static Bitmap open { get { return Get("open"); } }
		internal static Bitmap save { get { return Get("save"); } }
		internal static Bitmap prevpg { get { return Get("prevpg"); } }
		internal static Bitmap nextpg { get { return Get("nextpg"); } }
		internal static Bitmap accept { get { return Get("accept"); } }
		internal static Bitmap highlight { get { return Get("highlight"); } }
		internal static Bitmap graph { get { return Get("graph"); } }
		internal static Bitmap exportpdf { get { return Get("exportpdf"); } }
		internal static Bitmap warning2 { get { return Get("warning2"); } }
	}
}
