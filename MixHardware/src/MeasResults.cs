/*
 * Parses one comma-separated measurement reply into Freq, Samples and four channels, each with
 * DcBits and a complex U. Field order is frequency, sample count, four DC values, then U. A
 * 10-field reply holds U as one Complex.Parse token per channel. A 14-field reply holds U as
 * separate real and imaginary numbers. Any other count, or any parse failure, becomes a
 * NonFatalException.
 */
using System;
using System.Globalization;
using Belrilio.Math;

namespace MixHardware
{
   public class MeasResults
   {
      public class Data
      {
         public int Channel { get; private set; }
         public double DcBits { get; set; }
         public Complex U { get; set; }

         public Data(int channel) { Channel = channel; }
      }


      private const int channels = 4;
      private Data[] data = new Data[channels];


      public double Freq { get; set; }
      public int Samples { get; set; }

      /// <summary>
      /// Worked example: "50,1000,1.5,2,3,4,0.1,0.2,0,0,0,0,0,0" has 14 fields and gives Freq 50,
      /// Samples 1000 and data[0].DcBits 1.5. It also gives data[0].U with real part 0.1 and
      /// imaginary part 0.2. Plain numbers are parsed with the invariant culture, so '.' is the
      /// decimal point.
      /// </summary>
      public MeasResults(string rawdata)
      {
         for (int i = 0; i < channels; i++)
            data[i] = new Data(i);

         try
         {
            string[] words = rawdata.Split(',');

            Freq = double.Parse(words[0],
               CultureInfo.InvariantCulture.NumberFormat);
            Samples = int.Parse(words[1],
               CultureInfo.InvariantCulture.NumberFormat);
            data[0].DcBits = double.Parse(words[2],
               CultureInfo.InvariantCulture.NumberFormat);
            data[1].DcBits = double.Parse(words[3],
               CultureInfo.InvariantCulture.NumberFormat);
            data[2].DcBits = double.Parse(words[4],
               CultureInfo.InvariantCulture.NumberFormat);
            data[3].DcBits = double.Parse(words[5],
               CultureInfo.InvariantCulture.NumberFormat);

            if (words.Length == 10)
            {
               data[0].U = Complex.Parse(words[6]);
               data[1].U = Complex.Parse(words[7]);
               data[2].U = Complex.Parse(words[8]);
               data[3].U = Complex.Parse(words[9]);
            }
            else if (words.Length == 14)
            {
               data[0].U = new Complex(
                  double.Parse(words[6], CultureInfo.InvariantCulture.NumberFormat),
                  double.Parse(words[7], CultureInfo.InvariantCulture.NumberFormat));
               data[1].U = new Complex(
                  double.Parse(words[8], CultureInfo.InvariantCulture.NumberFormat),
                  double.Parse(words[9], CultureInfo.InvariantCulture.NumberFormat));
               data[2].U = new Complex(
                  double.Parse(words[10], CultureInfo.InvariantCulture.NumberFormat),
                  double.Parse(words[11], CultureInfo.InvariantCulture.NumberFormat));
               data[3].U = new Complex(
                  double.Parse(words[12], CultureInfo.InvariantCulture.NumberFormat),
                  double.Parse(words[13], CultureInfo.InvariantCulture.NumberFormat));
            }
            else
            {
               // Sends a wrong field count into the catch below, so it reports the same fixed
               // message as a parse error and the original exception is not kept.
               throw new Exception();
            }
         }
         catch (Exception) { throw new NonFatalException("An error occurred when parsing data from instrument."); }
      }

      /// <summary>
      /// Valid indexes are 0 to 3, matching the channel numbers; any other index throws
      /// IndexOutOfRangeException.
      /// </summary>
      public Data this[int i]
      {
         get { return data[i]; }
      }
   }
}
