/*
 * Holds the user's options as public fields, persisted as XML in ./CW_Freak_NET.ini, and asks the
 * update server whether a newer version exists. loadSettings deserializes a second Setting and
 * copies each public instance field into this one. Objects that already hold a reference to this
 * instance therefore see the loaded values.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Xml.Serialization;

namespace CW_FREAK_NET
{
	/// <summary>
	/// 設定クラスです。
	/// ./CW_Freak_NET.ini へXMLとして保存される。
	/// </summary>
	public class Setting
	{
		private const int MODE_PRACTICE_A = 1;

		public string my_callsign = "";
		public int mode = MODE_PRACTICE_A;
		public bool flag_add_de = true;
		public bool flag_save_logs = false;
		public bool flag_remember_vol = true;
		public bool flag_auto_software_update = true;
		public int practiceA_speed = 25;
		public int practiceB_speed = 25;
		public int practiceB_max_QSOs = 5;
		public int practiceB_speed_increment_Great = 2;
		public int practiceB_speed_increment_SoSo = -1;
		public int practiceB_speed_increment_Bad = -2;
		public int practiceB_speed_increment_Terrible = -3;
		public int vol = 50;
		public bool flag_debug = false;

		/// <summary>
		/// ./CW_Freak_NET.ini を読み込み、このインスタンスへ値を写す
		/// </summary>
		public void loadSettings()
		{
			XmlSerializer serializer = new XmlSerializer(typeof(Setting));
			// Nothing here catches a missing file or invalid XML; both throw to the caller.
			FileStream fs = new FileStream("./CW_Freak_NET.ini", FileMode.Open);
			Setting loaded = (Setting)serializer.Deserialize(fs);
			fs.Close();

			foreach (FieldInfo field in typeof(Setting).GetFields())
			{
				// A field missing from the file takes the default of the newly deserialized
				// instance, not the current value of this instance.
				field.SetValue(this, field.GetValue(loaded));
			}
		}

		/// <summary>
		/// プログラムのバージョンを返す
		/// </summary>
		public string GetVersion()
		{
			return Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}

		/// <summary>
		/// 更新サーバのversion.txtが現在より新しいバージョンを示すならtrueを返す
		/// </summary>
		public bool IsExistLatestVersion()
		{
			try
			{
				HttpWebRequest webRequest = (HttpWebRequest)HttpWebRequest.Create("http://updates.example/cgi/cw_freak_net/Latest/version.txt");
				using (HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse())
				using (StreamReader read_stream = new StreamReader(webResponse.GetResponseStream()))
				{
					return new Version(read_stream.ReadToEnd().Trim()) > new Version(GetVersion());
				}
			}
			catch
			{
				return false;
			}
		}
	}
}
