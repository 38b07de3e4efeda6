/*
 * Holds one best-score record and stores it in a binary file field by field. LoadFromBinaryFile
 * must read in exactly the order SaveToBinaryFile writes: an Int64 date, two Int32s, a
 * length-prefixed string, then two more Int32s. Score and Wpm start at -1 and keep that value if
 * nothing is loaded.
 */
using System;
using System.IO;

namespace CW_FREAK_NET
{
	/// <summary>
	/// ベストスコアをバイナリファイルへ保存、読み込みするクラス
	/// </summary>
	public class ScoreSave
	{
		private Setting setting;

		public DateTime Datetime;
		public int Year;
		public int Month;
		public string Callsign = "";
		public int Score = -1;
		public int Wpm = -1;

		public ScoreSave(Setting in_setting)
		{
			setting = in_setting;
		}

		/// <summary>
		/// binファイルへ書き出す
		/// </summary>
		public void SaveToBinaryFile(string file_name)
		{
			BinaryWriter bw = new BinaryWriter(new FileStream(file_name, FileMode.Create));
			bw.Write(Datetime.ToBinary());
			bw.Write(Year);
			bw.Write(Month);
			bw.Write(Callsign);
			bw.Write(Score);
			bw.Write(Wpm);
			bw.Close();
		}

		/// <summary>
		/// binファイルから読み込む。ファイルが無い、または読めない時は値をそのままにする
		/// </summary>
		public void LoadFromBinaryFile(string file_name)
		{
			try
			{
				BinaryReader br = new BinaryReader(new FileStream(file_name, FileMode.Open, FileAccess.Read));
				try
				{
					// Every value is read into a local first. A short file throws
					// EndOfStreamException before any assignment, which leaves this object
					// unchanged.
					DateTime datetime = DateTime.FromBinary(br.ReadInt64());
					int year = br.ReadInt32();
					int month = br.ReadInt32();
					string callsign = br.ReadString();
					int score = br.ReadInt32();
					int wpm = br.ReadInt32();
					Datetime = datetime;
					Year = year;
					Month = month;
					Callsign = callsign;
					Score = score;
					Wpm = wpm;
				}
				finally
				{
					br.Close();
				}
			}
			catch (IOException)
			{
			}
		}
	}
}
