using System;
using System.Collections.Generic;
using System.IO;
using System.Media;
using CW_FREAK_NET;
using Xunit;

namespace CwFreak.Tests
{
    public class CwGenTests
    {
        [Fact]
        public void PlaysStandardMorseTimingAtTheGivenFrequency()
        {
            CwGen cw_gen = new CwGen();
            // 20 WPM: a dot lasts 60 ms. "DE JA1ABC" is 93 dot lengths long, its word gap included.
            int ms = cw_gen.GenerateCW("DE JA1ABC", 700.0, 20, 0.5);
            Assert.Equal(93 * 60, ms);

            // The WAV that the player plays, copied whole since the player reads the same stream.
            byte[] wav = ((MemoryStream)UI.Get<SoundPlayer>(cw_gen, "player").Stream).ToArray();
            int rate = BitConverter.ToInt32(wav, 24);
            short[] samples = new short[(wav.Length - 44) / 2];
            Buffer.BlockCopy(wav, 44, samples, 0, samples.Length * 2);
            Assert.Equal(93 * 60, samples.Length * 1000 / rate);

            // Runs of tone and silence, in dot lengths: D = dash dot dot, E = dot, a word gap, then J ...
            List<int> runs = new List<int>();
            int dot = rate * 60 / 1000, start = 0;
            for (int i = 1; i <= samples.Length; i++)
            {
                // Silence is where the last 2 ms held no sample above a tenth of the amplitude.
                bool was_on = Loud(samples, i - 1, rate), on = i < samples.Length && Loud(samples, i, rate);
                if (on != was_on || i == samples.Length)
                {
                    runs.Add((int)Math.Round((i - start) / (double)dot) * (was_on ? 1 : -1));
                    start = i;
                }
            }
            runs.RemoveAll(run => run == 0);
            Assert.Equal(new[] { 3, -1, 1, -1, 1, -3, 1, -7, 1, -1, 3, -1, 3, -1, 3, -3, 1, -1, 3 }, runs.GetRange(0, 19));

            // The first dash: count the sign changes in its 180 ms.
            int crossings = 0;
            for (int i = 1; i < 3 * dot; i++)
            {
                if ((samples[i - 1] < 0) != (samples[i] < 0)) crossings++;
            }
            Assert.InRange(crossings / 2.0 / 0.18, 680, 720);
            cw_gen.StopCW();
        }

        static bool Loud(short[] samples, int index, int rate)
        {
            for (int i = Math.Max(0, index - rate / 500); i <= index; i++)
            {
                if (Math.Abs((int)samples[i]) > short.MaxValue / 20) return true;
            }
            return false;
        }
    }
}
