/*
 * Static helpers for a WinForms editor. Form extension methods show modal message boxes captioned
 * with the form's title. Lenient converters map strings to numbers, booleans, dates, points,
 * sizes, colors, images and delimited arrays, and most return a fallback value such as -1, 0,
 * false, an empty value, black or null instead of throwing. The ToString(array, deliver) overloads
 * join values with one separator character, and the ToXxxArray methods split that text back while
 * skipping empty pieces. The rest are GDI+ drawing and text-fitting helpers, directory copy and
 * cleanup that swallow per-entry errors, and process helpers that close windows by sending
 * WM_CLOSE through user32.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Data;
using System.Xml;
using System.Globalization;
using System.Runtime.InteropServices;

namespace EditMyBlocks
{
	public static class ClassSystem
	{



		/// <summary>
		/// Called in this class only by CloseWindow.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// The owner form's Text becomes the caption, so each dialog is titled after the window
		/// that raised it.
		/// </summary>
		public static void MessageError(this Form form, string text)
		{
			MessageBox.Show(form, text, form.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static void MessageWarning(this Form form, string text)
		{
			MessageBox.Show(form, text, form.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		public static DialogResult MessageQuestion(this Form form, string text)
		{
			return MessageBox.Show(form, text, form.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		public static DialogResult MessageQuestionCancel(this Form form, string text)
		{
			return MessageBox.Show(form, text, form.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
		}

		public static void MessageInformation(this Form form, string text)
		{
			MessageBox.Show(form, text, form.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// A null value yields -1, the same result as unparseable text; any other value goes
		/// through the string overload.
		/// </summary>
		internal static int ToInt32(object value)
		{
			if (value == null) return -1;
			return ToInt32(value.ToString());
		}

		/// <summary>
		/// "true" and "false" in any case map to 1 and 0, and a 0x prefix is converted by HexToDec,
		/// so "0x1F" gives 31. Anything int.TryParse rejects gives -1, which cannot be told apart
		/// from a parsed "-1".
		/// </summary>
		internal static int ToInt32(string value)
		{
			if (value.ToLower() == "false") value = "0";
			if (value.ToLower() == "true") value = "1";
			value = HexToDec(value);
			int result = 0;
			return int.TryParse(value, out result) ? result : -1;
		}
		internal static long ToInt64(object value)
		{
			if (value == null) return -1;
			return ToInt64(value.ToString());
		}


		/// <summary>
		/// Unlike ToInt32 and ToLong, there is no hex step, so "0x10" returns -1.
		/// </summary>
		internal static long ToInt64(string value)
		{
			if (value.ToLower() == "false") value = "0";
			if (value.ToLower() == "true") value = "1";
			long result = 0;
			return long.TryParse(value, out result) ? result : -1;
		}

		/// <summary>
		/// A failed parse gives 0, not -1, and so does a value outside 0..255 such as "300".
		/// </summary>
		internal static byte ToByte(string value)
		{
			if (value.ToLower() == "false") value = "0";
			if (value.ToLower() == "true") value = "1";
			value = HexToDec(value);
			byte result = 0;
			return byte.TryParse(value, out result) ? result : (byte)0;
		}

		/// <summary>
		/// The result is always trimmed and upper-cased. Only a 0X-prefixed value is parsed as hex
		/// into an int, so " 0xff " becomes "255" and "0xFFFFFFFF" becomes "-1". If the hex parse
		/// fails, the upper-cased text comes back, and the caller's decimal parse then rejects it.
		/// </summary>
		internal static string HexToDec(string value)
		{
			value = value.ToUpper().Trim();
			if (!value.StartsWith("0X")) return value;
			int val = 0;
			return int.TryParse(value.Substring(2), NumberStyles.HexNumber, CultureInfo.CurrentCulture, out val) ? val.ToString() : value;
		}


		/// <summary>
		/// In a custom format string ':' is the culture's time-separator placeholder, not a
		/// literal, so this output uses the current culture's time separator.
		/// </summary>
		internal static string ToString(DateTime dateTime)
		{
			return dateTime.ToString("yyyy-MM-dd HH:mm:ss");
		}

		/// <summary>
		/// Parsing follows the current culture. Failure, including null input, gives DateTime(0),
		/// the tick-zero minimum date.
		/// </summary>
		internal static DateTime ToDateTime(string value)
		{
			try
			{
				return DateTime.Parse(value);
			}
			catch
			{
			}
			return new DateTime(0);
		}

		/// <summary>
		/// Empties the folder but keeps the folder itself. A file or subfolder that cannot be
		/// deleted stays behind with no error reported.
		/// </summary>
		internal static void ClearDirectory(string path)
		{

			if (!Directory.Exists(path)) return;
			var files = Directory.GetFiles(path);
			foreach (var entr in files)
			{
				try { File.Delete(entr); }
				catch { }
			}
			var subfolders = Directory.GetDirectories(path);
			foreach (var folder in subfolders)
			{
				try { Directory.Delete(folder, true); }
				catch { }
			}
		}

		internal static float ToFloat(string value)
		{
			// Commas become dots before parsing with the invariant culture, so either one is read
			// as the decimal separator whatever the current culture.
			value = value.Replace(',', '.');
			float result = 0;
			return float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : 0;
		}

		/// <summary>
		/// Same comma handling as ToFloat, so "1,5" gives 1.5, but "1,234.5" becomes "1.234.5" and
		/// returns 0.
		/// </summary>
		internal static double ToDouble(string value)
		{
			value = value.Replace(',', '.');
			double result = 0;
			return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : 0;
		}

		/// <summary>
		/// Expects year_month_day parts and ignores any parts after the third. Fewer than three
		/// parts, or a part that fails ToInt32 (it becomes -1 and the constructor throws), gives
		/// 1/1/1 01:01:01.
		/// </summary>
		internal static DateTime ToDate(string value)
		{
			try
			{
				var date = value.Split('_');
				if (date.Length >= 3) return new DateTime(ToInt32(date[0]), ToInt32(date[1]), ToInt32(date[2]), 1, 1, 1);
			}
			catch
			{ }

			return new DateTime(1, 1, 1, 1, 1, 1);
		}

		/// <summary>
		/// Appends each item plus the separator and then removes the final separator, so an empty
		/// array gives "". Items that contain the separator are not escaped, so ToStringArray will
		/// split them apart.
		/// </summary>
		internal static string ToString(string[] list, char deliver)
		{
			var sb = new System.Text.StringBuilder();
			foreach (var value in list) sb.Append(value + deliver);
			if (sb.Length > 0) sb.Remove(sb.Length - 1, 1);
			return sb.ToString();
		}
		internal static string ToString(byte[] list, char deliver)
		{
			var sb = new System.Text.StringBuilder();
			// Bytes are written in decimal, so {1,2} with ',' gives "1,2", and ToByteArray(value,
			// ',') reads it back.
			foreach (var value in list) sb.Append(value.ToString() + deliver);
			if (sb.Length > 0) sb.Remove(sb.Length - 1, 1);
			return sb.ToString();
		}

		internal static string ToString(bool[] list, char deliver)
		{
			var sb = new System.Text.StringBuilder();
			foreach (var value in list) sb.Append(value.ToString() + deliver);
			if (sb.Length > 0) sb.Remove(sb.Length - 1, 1);
			return sb.ToString();
		}

		/// <summary>
		/// Floats are formatted with the current culture. Where the decimal mark is a comma, a ','
		/// separator makes ToFloatArray read 1.5 back as two values, 1 and 5.
		/// </summary>
		internal static string ToString(float[] list, char deliver)
		{
			var sb = new System.Text.StringBuilder();
			foreach (var value in list) sb.Append(value.ToString() + deliver);
			if (sb.Length > 0) sb.Remove(sb.Length - 1, 1);
			return sb.ToString();
		}

		/// <summary>
		/// Stops after maxcount items. The counter is checked only after it increments, so a
		/// maxcount of 0 or less never matches and the whole array is written.
		/// </summary>
		internal static string ToString(byte[] list, char deliver, int maxcount)
		{
			var sb = new System.Text.StringBuilder();
			var count = 0;
			foreach (var value in list)
			{
				sb.Append(value.ToString() + deliver);
				count++;
				if (count == maxcount) break;
			}
			if (sb.Length > 0) sb.Remove(sb.Length - 1, 1);
			return sb.ToString();
		}

		internal static string ToString(float[] list, char deliver, int maxcount)
		{
			var sb = new System.Text.StringBuilder();
			var count = 0;
			foreach (var value in list)
			{
				sb.Append(value.ToString() + deliver);
				count++;
				if (count == maxcount) break;
			}
			if (sb.Length > 0) sb.Remove(sb.Length - 1, 1);
			return sb.ToString();
		}

		/// <summary>
		/// Only "true" or "false" in any case parse; "1" or "yes" give false.
		/// </summary>
		internal static bool ToBoolean(string value)
		{
			bool result = false;
			return bool.TryParse(value.ToString(), out result) ? result : false;
		}

		/// <summary>
		/// Null is treated as false.
		/// </summary>
		internal static bool ToBoolean(object valueobj)
		{
			var value = valueobj is null ? "False" : valueobj.ToString();
			bool result = false;
			return bool.TryParse(value, out result) ? result : false;
		}

		/// <summary>
		/// A null value throws inside the try and also yields DateTime(0).
		/// </summary>
		internal static DateTime ToDateTime(object value)
		{
			try
			{
				return DateTime.Parse(value.ToString());
			}
			catch
			{
			}
			return new DateTime(0);
		}

		/// <summary>
		/// Empty entries are kept here, unlike in the typed array parsers, so "a,,b" gives three
		/// items.
		/// </summary>
		internal static string[] ToStringArray(string value, char deliver)
		{
			var arr = new List<string>();
			var list = value.Split(deliver);
			foreach (var v in list) arr.Add(v);
			return arr.ToArray();
		}

		/// <summary>
		/// No hex step, and a failed parse gives -1, including values outside the short range.
		/// </summary>
		internal static short ToInt16(string value)
		{
			if (value.ToLower() == "false") value = "0";
			if (value.ToLower() == "true") value = "1";
			short result = 0;
			return short.TryParse(value, out result) ? result : (short)-1;
		}

		/// <summary>
		/// Unlike ToFloat, this parses with the current culture and leaves commas as they are.
		/// </summary>
		internal static float ToSingle(string value)
		{
			float myfloat;
			return float.TryParse(value, out myfloat) ? myfloat : 0;

		}

		/// <summary>
		/// The bounds shrink by the pen width rounded up, so the stroke stays inside the rectangle;
		/// for example, a 1.5 pen on 100x40 leaves 96x36. CornerRadius is passed as the arc's width
		/// and height, so the visible radius is half of it. The caller's pen is changed to round
		/// caps, and the fill is drawn before the outline so the outline stays on top.
		/// </summary>
		internal static void DrawRoundedRectangle(Graphics gfx, Rectangle Bounds, int CornerRadius, Pen DrawPen, Color FillColor)
		{
			int strokeOffset = Convert.ToInt32(Math.Ceiling(DrawPen.Width));
			Bounds = Rectangle.Inflate(Bounds, -strokeOffset, -strokeOffset);
			DrawPen.StartCap = DrawPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
			System.Drawing.Drawing2D.GraphicsPath gfxPath = new System.Drawing.Drawing2D.GraphicsPath();
			gfxPath.AddArc(Bounds.X, Bounds.Y, CornerRadius, CornerRadius, 180, 90);
			gfxPath.AddArc(Bounds.X + Bounds.Width - CornerRadius, Bounds.Y, CornerRadius, CornerRadius, 270, 90);
			gfxPath.AddArc(Bounds.X + Bounds.Width - CornerRadius, Bounds.Y + Bounds.Height - CornerRadius, CornerRadius, CornerRadius, 0, 90);
			gfxPath.AddArc(Bounds.X, Bounds.Y + Bounds.Height - CornerRadius, CornerRadius, CornerRadius, 90, 90);
			gfxPath.CloseAllFigures();
			using (SolidBrush brush = new SolidBrush(FillColor)) gfx.FillPath(brush, gfxPath);
			gfx.DrawPath(DrawPen, gfxPath);
			gfxPath.Dispose();
		}

		/// <summary>
		/// Greedy word wrap that splits only on single spaces and returns text with
		/// Environment.NewLine breaks. Null gives "". Repeated spaces become empty words.
		/// </summary>
		internal static string CutText(Font font, string text, int tempwidth)
		{
			if (text == null) return "";
			if (text.Length == 0) return text;
			string temptext = "";

			var textarray = text.Split(' ');

			for (int i = 0; i < textarray.Length; i++)
			{
				// A word that does not fit on the last line, measured alone, starts a new line. A
				// word wider than the limit is still kept whole.
				string line = temptext.Substring(temptext.LastIndexOf('\n') + 1);
				if (TextRenderer.MeasureText(line + " " + textarray[i], font).Width < tempwidth)
				{
					if (temptext.Length > 0) temptext += " ";
					temptext += textarray[i];
				}
				else
				{
					temptext += Environment.NewLine + textarray[i];
				}
			}

			return temptext;
		}

		/// <summary>
		/// Adds one character at a time and returns the longest prefix whose measured width is
		/// strictly below tempwidth, so a first character that is too wide gives "". With a
		/// Graphics object, GDI+ MeasureString is used instead of GDI TextRenderer, and the two can
		/// measure differently. Every step re-measures the whole prefix.
		/// </summary>
		internal static string GetOneLineText(Font font, string text, int tempwidth, Graphics gr = null)
		{
			if (text == null) return "";
			if (text.Length == 0) return text;
			string temptext = "";
			int w;
			for (int i = 0; i < text.Length; i++)
			{

				if (gr == null)
				{
					w = TextRenderer.MeasureText(temptext + text[i].ToString(), font).Width;
				}
				else
				{
					w = (int)gr.MeasureString(temptext + text[i].ToString(), font).Width;
				}


				if (w < tempwidth)
				{
					temptext += text[i].ToString();
				}
				else
				{
					return temptext;
				}
			}

			return temptext;
		}

		/// <summary>
		/// Reads "x,y". A part that fails to parse becomes -1, so "10,abc" gives (10,-1). With
		/// fewer than two parts the index throws and the result is Point.Empty.
		/// </summary>
		internal static Point ToPoint(string value)
		{
			try
			{
				var xy = value.Split(',');
				return new Point(ToInt32(xy[0].Trim()), ToInt32(xy[1].Trim()));
			}
			catch { }
			return Point.Empty;
		}

		/// <summary>
		/// Same as ToPoint. HexToDec trims each part, so spaces around numbers are still accepted.
		/// </summary>
		internal static Size ToSize(string value)
		{
			try
			{
				var xy = value.Split(',');
				return new Size(ToInt32(xy[0]), ToInt32(xy[1]));
			}
			catch { }
			return Size.Empty;
		}

		/// <summary>
		/// Writes the "x,y" form that ToPoint reads.
		/// </summary>
		internal static string ToString(Point value)
		{
			return value.X.ToString() + "," + value.Y.ToString();
		}

		internal static string ToString(Size value)
		{
			return value.Width.ToString() + "," + value.Height.ToString();
		}

		/// <summary>
		/// Strips characters rather than replacing them: a fixed set, the framework's invalid path
		/// and file-name characters, the path-list separator and the alternate directory separator.
		/// For example, "a:b?.txt" gives "ab.txt". Null or empty input is returned unchanged.
		/// </summary>
		public static string RemoveInvalidFilenameCharacters(string filename)
		{
			if (!string.IsNullOrEmpty(filename))
			{
				var list = new List<char>();
				list.AddRange("\"#%&*/:<>?\\{|}~".ToCharArray());
				list.AddRange(Path.GetInvalidPathChars());
				list.AddRange(Path.GetInvalidFileNameChars());
				list.AddRange(new[] { Path.PathSeparator, Path.AltDirectorySeparatorChar });

				for (int i = 0; i < list.Count; i++)
				{
					filename = filename.Replace(list[i].ToString(), string.Empty);
				}
			}
			return filename;
		}

		/// <summary>
		/// Decodes at most maxcount bytes with Encoding.Default and drops every NUL character, so a
		/// zero-padded fixed buffer turns into just its text.
		/// </summary>
		internal static string ToString(byte[] arraydata, int maxcount)
		{
			var count = arraydata.Length < maxcount ? arraydata.Length : maxcount;
			return System.Text.Encoding.Default.GetString(arraydata, 0, count).Replace("\0", "");
		}

		/// <summary>
		/// The result always has maxcount bytes, padded with zeros; for example, "ab" with 4 gives
		/// a, b, 0, 0. Only the first maxcount characters are encoded.
		/// </summary>
		internal static byte[] ToByteArray(string value, int maxcount)
		{
			var data = new byte[maxcount];
			var count = value.Length < maxcount ? value.Length : maxcount;
			System.Text.Encoding.Default.GetBytes(value, 0, count, data, 0);
			return data;
		}

		/// <summary>
		/// Empty pieces are skipped, so "1,,2," gives {1,2}. An invalid or out-of-range piece
		/// becomes 0 through ToByte.
		/// </summary>
		internal static byte[] ToByteArray(string value, char deliver)
		{
			var arr = new List<byte>();
			var list = value.Split(deliver);
			foreach (var v in list) if (v.Length > 0) arr.Add(ToByte(v));
			return arr.ToArray();
		}
		internal static bool[] ToBooleanArray(string value, char deliver)
		{
			var arr = new List<bool>();
			var list = value.Split(deliver);
			foreach (var v in list) if (v.Length > 0) arr.Add(ToBoolean(v));
			return arr.ToArray();
		}

		internal static float[] ToFloatArray(string value, char deliver)
		{
			var arr = new List<float>();
			var list = value.Split(deliver);
			foreach (var v in list) if (v.Length > 0) arr.Add(ToFloat(v));
			return arr.ToArray();
		}

		/// <summary>
		/// Empty pieces are skipped, and an invalid piece becomes -1 through ToInt32.
		/// </summary>
		internal static int[] ToInt32Array(string value, char deliver)
		{
			var arr = new List<int>();
			var list = value.Split(deliver);
			foreach (var v in list) if (v.Length > 0) arr.Add(ToInt32(v));
			return arr.ToArray();
		}

		internal static short[] ToInt16Array(string value, char deliver)
		{
			var arr = new List<Int16>();
			var list = value.Split(deliver);
			foreach (var v in list) if (v.Length > 0) arr.Add(ToInt16(v));
			return arr.ToArray();
		}

		/// <summary>
		/// Sets each element to "" so later code sees empty strings instead of nulls. The array
		/// reference itself is not replaced.
		/// </summary>
		internal static void Initialize(ref string[] array)
		{
			var len = array.GetLength(0);
			for (var x = 0; x < len; x++)
			{
				array[x] = "";
			}
		}
		internal static void Initialize(ref string[,] array)
		{
			var len = array.GetLength(0);
			var len2 = array.GetLength(1);
			for (var x = 0; x < len; x++)
			{
				for (var x2 = 0; x2 < len2; x2++)
				{
					array[x, x2] = "";
				}
			}
		}

		/// <summary>
		/// Each value is narrowed to float before formatting, so the output matches the float
		/// overload, and values beyond the float range become Infinity.
		/// </summary>
		internal static string ToString(double[] list, char deliver)
		{
			var sb = new System.Text.StringBuilder();
			foreach (var vl in list) { float value = (float)vl; sb.Append(value.ToString() + deliver); }
			if (sb.Length > 0) sb.Remove(sb.Length - 1, 1);
			return sb.ToString();
		}

		internal static string ToBase64(string value)
		{
			var bytes = System.Text.Encoding.UTF8.GetBytes(value);
			return Convert.ToBase64String(bytes);
		}

		/// <summary>
		/// Input that is not valid base64 makes Convert.FromBase64String throw a FormatException.
		/// </summary>
		internal static string FromBase64(string value)
		{
			var bytes = Convert.FromBase64String(value);
			return System.Text.Encoding.UTF8.GetString(bytes);
		}

		internal static string ToString(Int16[] list, char deliver, int maxcount)
		{
			var sb = new System.Text.StringBuilder();
			var count = 0;
			foreach (var value in list)
			{
				sb.Append(value.ToString() + deliver);
				count++;
				if (count == maxcount) break;
			}
			if (sb.Length > 0) sb.Remove(sb.Length - 1, 1);
			return sb.ToString();
		}

		internal static string ToString(Int32[] list, char deliver, int maxcount)
		{
			var sb = new System.Text.StringBuilder();
			var count = 0;
			foreach (var value in list)
			{
				sb.Append(value.ToString() + deliver);
				count++;
				if (count == maxcount) break;
			}
			if (sb.Length > 0) sb.Remove(sb.Length - 1, 1);
			return sb.ToString();
		}

		/// <summary>
		/// Linearly maps x from the range x1..x2 onto y1..y2, and x outside that range
		/// extrapolates. The multiplication happens before the integer division, which truncates:
		/// x1=0, x=5, x2=10, y1=0, y2=3 gives 3*5/10 = 1. When x1 equals x2 the result is y1, which
		/// avoids dividing by zero.
		/// </summary>
		internal static int Proporcien(int x1, int x, int x2, int y1, int y2)
		{
			int diff1 = x2 - x1;
			int diff2 = x - x1;
			if (diff1 == 0) return y1;

			int result = (y2 - y1) * diff2 / diff1;
			result += y1;
			return result;
		}

		/// <summary>
		/// The float version divides first, so the same example gives 1.5.
		/// </summary>
		internal static float Proporcien(float x1, float x, float x2, float y1, float y2)
		{
			float diff1 = x2 - x1;
			float diff2 = x - x1;
			if (diff1 == 0) return y1;

			float result = (y2 - y1) * (diff2 / diff1);
			result += y1;
			return result;
		}


		/// <summary>
		/// amount is not clamped: 0 gives value1, 1 gives value2, and 2 gives 2*value2 - value1.
		/// </summary>
		internal static float Lerp(float value1, float value2, float amount)
		{
			return value1 + (value2 - value1) * amount;
		}

		/// <summary>
		/// Text that ColorTranslator.FromHtml rejects, and null, both give black.
		/// </summary>
		internal static Color ToColor(string textColor)
		{
			try
			{
				return textColor is null ? Color.Black : ColorTranslator.FromHtml(textColor);
			}
			catch
			{
				return Color.Black;
			}
		}

		/// <summary>
		/// The hex step parses into an int, so a hex value above the int range stays unparsed and
		/// returns -1.
		/// </summary>
		internal static Int64 ToLong(string value)
		{
			if (value.ToLower() == "false") value = "0";
			if (value.ToLower() == "true") value = "1";
			value = HexToDec(value);
			Int64 result = 0;
			return Int64.TryParse(value, out result) ? result : -1;
		}

		/// <summary>
		/// Takes the string's UTF-8 bytes and decodes them with Encoding.Default; ToUtf8 does the
		/// opposite. Characters the target encoding cannot represent are not preserved.
		/// </summary>
		internal static string ToAnsi(string fileName)
		{
			return System.Text.Encoding.Default.GetString(System.Text.Encoding.UTF8.GetBytes(fileName));
		}

		internal static string ToUtf8(string fileName)
		{
			return System.Text.Encoding.UTF8.GetString(System.Text.Encoding.Default.GetBytes(fileName));
		}

		/// <summary>
		/// 32 lowercase hex digits without hyphens.
		/// </summary>
		internal static string GetUniqueId()
		{
			return Guid.NewGuid().ToString().ToLower().Replace("-", "");
		}

		/// <summary>
		/// A missing source does nothing, and existing files are overwritten. A file that fails to
		/// copy is skipped silently, while errors creating the destination propagate. Because
		/// subfolders are listed before the destination is created, a destination inside the source
		/// is not copied into itself.
		/// </summary>
		internal static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
		{
			var dir = new DirectoryInfo(sourceDirName);
			if (!dir.Exists) return;
			// Get the subdirectories for the specified directory.
			var dirs = dir.GetDirectories();

			// If the destination directory doesn't exist, create it.
			if (!Directory.Exists(destDirName))
			{
				Directory.CreateDirectory(destDirName);
			}

			// Get the files in the directory and copy them to the new location.
			var files = dir.GetFiles();
			foreach (var file in files)
			{
				try
				{
					var temppath = Path.Combine(destDirName, file.Name);
					file.CopyTo(temppath, true);
				}
				catch { }
			}

			// If copying subdirectories, copy them and their contents to new location.
			if (copySubDirs)
			{
				foreach (var subdir in dirs)
				{
					var temppath = Path.Combine(destDirName, subdir.Name);
					DirectoryCopy(subdir.FullName, temppath, copySubDirs);
				}
			}
		}

		/// <summary>
		/// Deletes recursively, and every failure is ignored, so the caller cannot tell whether the
		/// folder is gone.
		/// </summary>
		internal static void DirectoryDelete(string path)
		{
			try { Directory.Delete(path, true); }
			catch { }
		}

		/// <summary>
		/// ".//result" matches the first result element anywhere under the document node, and its
		/// InnerText includes all descendant text. A null document or no match gives "".
		/// </summary>
		internal static string GetResultDocument(XmlDocument document)
		{
			if (document == null) return "";
			var nodes = document.SelectSingleNode(".//result");
			if (nodes == null) return "";
			return nodes.InnerText;
		}

		internal static string ToString(List<string> list, char deliver)
		{
			var sb = new System.Text.StringBuilder();
			foreach (var value in list) sb.Append(value + deliver);
			if (sb.Length > 0) sb.Remove(sb.Length - 1, 1);
			return sb.ToString();
		}

		/// <summary>
		/// Returns the host of an absolute URI. Relative, malformed or null input gives
		/// "!unknown!".
		/// </summary>
		internal static string GetDomain(string url)
		{
			try
			{
				var result = new Uri(url);
				return result.Host;
			}
			catch { }
			return "!unknown!";
		}

		/// <summary>
		/// Accepts a server certificate only when SslPolicyErrors reports no errors.
		/// </summary>
		private static bool RemoteServerCertificateValidationCallback(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
		{
			return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
		}



		/// <summary>
		/// Processes are matched by file name without extension, so "tool.exe" matches "tool".
		/// SendMessage is synchronous and waits for each window to handle the message. When time
		/// runs out the method returns silently, even if processes remain.
		/// </summary>
		internal static void WaitCloseProgram(string filename)
		{

			var name = Path.GetFileNameWithoutExtension(filename);
			// Blocks the calling thread until no process with this name remains, sending WM_CLOSE
			// to each main window every 200 ms, and gives up after 10 seconds.
			for (int wait = 0; wait < 50 && Process.GetProcessesByName(name).Length > 0; wait++)
			{
				var listprocess = Process.GetProcessesByName(name);
				for (int i = 0; i < listprocess.Length; i++)
				{
					CloseWindow(listprocess[i].MainWindowHandle);
				}
				Thread.Sleep(200);
			}
		}

		internal static bool ExistsProgram(string filename)
		{
			var name = Path.GetFileNameWithoutExtension(filename);
			if (Process.GetProcessesByName(name).Length > 0) return true;
			return false;
		}

		/// <summary>
		/// WM_CLOSE asks a window to close, and the window may prompt the user or refuse.
		/// </summary>
		private const uint WM_CLOSE = 0x0010;
		public static void CloseWindow(IntPtr hWindow)
		{
			SendMessage(hWindow, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
		}

		/// <summary>
		/// Copies the first bufLenght bytes and then removes a leading UTF-8 BOM (EF BB BF); for
		/// example, five bytes that start with a BOM leave two. The result is always a new array.
		/// </summary>
		public static byte[] RemoveBOM(byte[] bufRead, int bufLenght)
		{
			var buf = new byte[bufLenght];
			Buffer.BlockCopy(bufRead, 0, buf, 0, buf.Length);
			if (buf.Length < 3) return buf;
			try
			{
				if (buf[0] == 0xef && buf[1] == 0xbb && buf[2] == 0xbf)
				{
					var buf2 = new byte[buf.Length - 3];
					Buffer.BlockCopy(buf, 3, buf2, 0, buf2.Length);
					return buf2;
				}
			}
			catch { }
			return buf;
		}

		/// <summary>
		/// Non-null values are turned into text by string interpolation and passed to the string
		/// overload.
		/// </summary>
		internal static Image ToImage(object data)
		{
			if (data == null) return null;
			return ToImage($"{data}");
		}

		/// <summary>
		/// The text after "data:" must be pure base64, so a data URI with a media type and a
		/// ";base64," header fails and gives null. Other text is a path combined with the designer
		/// folder, and an absolute path replaces that folder. Image.FromFile keeps the file open
		/// while the image exists.
		/// </summary>
		internal static Image ToImage(string data)
		{
			try
			{
				if (data == null) return null;
				if (data.StartsWith("data:"))
				{
					var b = Convert.FromBase64String(data.Substring("data:".Length));

					// The stream stays open, since GDI+ reads it for as long as the image lives.
					return Image.FromStream(new MemoryStream(b));

				}
				else
				{
					var filename = Path.Combine(MainHelpers.Paths.PathDesigner, data);
					if (!File.Exists(filename)) return null;
					else return Image.FromFile(filename);
				}
			}
			catch
			{
				return null;
			}
		}
	}
}
