using System;
using System.Collections.Generic;
using System.IO;
using System.Media;

namespace CW_FREAK_NET
{
	/// <summary>
	/// 文字列をモールス符号の正弦波トーンとして再生するクラス
	/// </summary>
	public class CwGen
	{
		private const int SAMPLE_RATE = 22050;

		private static readonly Dictionary<char, string> morse_table = new Dictionary<char, string>()
		{
			{'A', ".-"},    {'B', "-..."},  {'C', "-.-."},  {'D', "-.."},   {'E', "."},
			{'F', "..-."},  {'G', "--."},   {'H', "...."},  {'I', ".."},    {'J', ".---"},
			{'K', "-.-"},   {'L', ".-.."},  {'M', "--"},    {'N', "-."},    {'O', "---"},
			{'P', ".--."},  {'Q', "--.-"},  {'R', ".-."},   {'S', "..."},   {'T', "-"},
			{'U', "..-"},   {'V', "...-"},  {'W', ".--"},   {'X', "-..-"},  {'Y', "-.--"},
			{'Z', "--.."},
			{'0', "-----"}, {'1', ".----"}, {'2', "..---"}, {'3', "...--"}, {'4', "....-"},
			{'5', "....."}, {'6', "-...."}, {'7', "--..."}, {'8', "---.."}, {'9', "----."},
			{'/', "-..-."}, {'.', ".-.-.-"}
		};

		private SoundPlayer player;

		/// <summary>
		/// textをモールス符号で再生開始し、再生時間(ms)を返す
		/// 短点は1200/wpm ms、長点は短点3つ分、符号間は短点1つ、文字間は3つ、語間(空白)は7つ
		/// </summary>
		public int GenerateCW(string text, double frequency, int wpm, double volume)
		{
			// 各要素を (音の有無, 短点の数) の並びにする
			List<int[]> elements = new List<int[]>();
			foreach (char c in text.ToUpper())
			{
				if (c == ' ')
				{
					addGap(elements, 7);
					continue;
				}
				string code;
				if (!morse_table.TryGetValue(c, out code))
				{
					continue;
				}
				if (elements.Count > 0)
				{
					addGap(elements, 3);
				}
				for (int i = 0; i < code.Length; i++)
				{
					if (i > 0)
					{
						elements.Add(new int[] { 0, 1 });
					}
					elements.Add(new int[] { 1, code[i] == '-' ? 3 : 1 });
				}
			}

			double dot_ms = 1200.0 / wpm;
			int dot_samples = (int)(SAMPLE_RATE * dot_ms / 1000.0);
			int total_dots = 0;
			foreach (int[] element in elements)
			{
				total_dots += element[1];
			}

			short[] samples = new short[total_dots * dot_samples];
			double amplitude = volume * short.MaxValue;
			int ramp = SAMPLE_RATE / 200;
			int pos = 0;
			foreach (int[] element in elements)
			{
				int length = element[1] * dot_samples;
				if (element[0] == 1)
				{
					for (int i = 0; i < length; i++)
					{
						// 立ち上がりと立ち下がりを5msで滑らかにしてクリック音を防ぐ
						double envelope = Math.Min(1.0, Math.Min(i, length - 1 - i) / (double)ramp);
						samples[pos + i] = (short)(amplitude * envelope * Math.Sin(2.0 * Math.PI * frequency * i / SAMPLE_RATE));
					}
				}
				pos += length;
			}

			StopCW();
			player = new SoundPlayer(makeWav(samples));
			player.Play();

			return Math.Max(1, (int)(total_dots * dot_ms));
		}

		/// <summary>
		/// 再生を止める
		/// </summary>
		public void StopCW()
		{
			if (player != null)
			{
				player.Stop();
				player.Dispose();
				player = null;
			}
		}

		/// <summary>
		/// 前の要素が語間なら語間を残し、そうでなければ無音をgap短点分入れる
		/// </summary>
		private static void addGap(List<int[]> elements, int gap)
		{
			if (elements.Count == 0)
			{
				return;
			}
			int[] last = elements[elements.Count - 1];
			if (last[0] == 0)
			{
				last[1] = Math.Max(last[1], gap);
			}
			else
			{
				elements.Add(new int[] { 0, gap });
			}
		}

		/// <summary>
		/// 16bitモノラルPCMのWAVをメモリ上に作る
		/// </summary>
		private static MemoryStream makeWav(short[] samples)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter bw = new BinaryWriter(ms);
			bw.Write(new char[] { 'R', 'I', 'F', 'F' });
			bw.Write(36 + samples.Length * 2);
			bw.Write(new char[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
			bw.Write(16);
			bw.Write((short)1);
			bw.Write((short)1);
			bw.Write(SAMPLE_RATE);
			bw.Write(SAMPLE_RATE * 2);
			bw.Write((short)2);
			bw.Write((short)16);
			bw.Write(new char[] { 'd', 'a', 't', 'a' });
			bw.Write(samples.Length * 2);
			foreach (short sample in samples)
			{
				bw.Write(sample);
			}
			bw.Flush();
			ms.Position = 0;
			return ms;
		}
	}
}
