using System;
using System.Collections.Generic;
using System.Linq;
using Belrilio300.DataTypes;
using MODSClr;

namespace Belrilio.ManualControl.MODS {
  internal class MODSHelper {
    /// <summary>
    /// Parameter zum festlegen des Faktors um den sich die Frequenz immer erhöht.
    /// </summary>
    private const double mFactorLevel0 = 1.0;
    /// <summary>
    /// Parameter zum festlegen des Faktors um den sich die Frequenz immer erhöht.
    /// </summary>
    private const double mFactorLevel1 = 2.0;
    /// <summary>
    /// Parameter zum festlegen des Faktors um den sich die Frequenz immer erhöht.
    /// </summary>
    private const double mFactorLevel2 = 5.0;
    /// <summary>
    /// Parameter zum festlegen des Faktors um den sich die Frequenz immer erhöht.
    /// </summary>
    private const double mFactorLevel3 = 10.0;
    /// <summary>
    /// Grenzwert der Abweichung für die Wahl des Faktors.
    /// </summary>
    private const double mErrorLimit0 = 1.0;
    /// <summary>
    /// Grenzwert der Abweichung für die Wahl des Faktors.
    /// </summary>
    private const double mErrorLimit1 = 0.30;
    /// <summary>
    /// Grenzwert der Abweichung für die Wahl des Faktors.
    /// </summary>
    private const double mErrorLimit2 = 0.10;

    /// <summary>
    /// Erzeugt ein neues Datenarray mit logarithmisch verteilten Zeitwerten aus dem Eingabearray.
    /// </summary>
    /// <param name="TimeData">DCChannelPoint-Array aus DC- und AC-Messung</param>
    /// <returns>Ermitteltes im Zeitbereich logarithmisch verteiltes Array</returns>
    public static List<MeasureTimeData> GetTimePointsForMatch(DCChannelPoint[] TimeData) {
      // Anzahl der Stella für eine Dekade
      const int mStellaDecade = 3;

      // A missing or empty array gives null, while a single sample gives an empty list.
      if(TimeData == null || TimeData.Length == 0)
        return null;

      // Neue Liste anlegen
      var TempDCData = new List<MODSClr.MeasureTimeData>();

      // Abbruch wenn zu wenig Daten vorhanden sind
      if(TimeData.Length < 2)
        return TempDCData;

      double FirstData = TimeData.First().Time;
      double LastData = TimeData.Last().Time;
      // Ein logarithmischer Zeitvektor kann nicht bei null beginnen; erste positive Zeit verwenden.
      if(FirstData == 0)
        FirstData = TimeData.Select(d => d.Time).FirstOrDefault(t => t > 0);
      if(FirstData == 0 || LastData == 0)
        return TempDCData;
      // Logarithmischen Zeitvektor mit den Messwerten erzeugen
      double[] LogTimeSpace = createLogSpace(FirstData, LastData, mStellaDecade, true);

      int TempIndex = 0;
      foreach(var CurrentData in TimeData) {
        // Each grid time takes the first sample at or after it, with one sample per grid time, so
        // sparse data can yield fewer points than the grid holds.
        if(CurrentData.Time >= LogTimeSpace[TempIndex]) {
          // Time is divided by 1000 before it is passed on; current and voltage are copied
          // unchanged.
          TempDCData.Add(new MODSClr.MeasureTimeData(CurrentData.Time/1000.0, CurrentData.Current, CurrentData.Voltage));
          TempIndex++;
          // Es wurde genug Daten erzeugt
          if(TempIndex >= LogTimeSpace.Length)
            break;
        }
      }
      return TempDCData;
    }

    /// <summary>
    /// Methode zur erzeugung von logarithmisch verteilten Zahlen.
    /// </summary>
    /// <param name="nSize">Zahl der zu erzeugenden Werte </param>
    /// <param name="start">Startwert</param>
    /// <param name="stop">Endwert</param>
    /// <returns>Zurückgegeben wird der logarithmische Zahlenraum</returns>
    public static double[] createLogSpace(int nSize, double start, double stop, bool appendStop = false) {
      // PPD errechnen
      double ppd = (nSize - 1) / System.Math.Log10(stop / start);
      return createLogSpace(start, stop, ppd, appendStop);
    }

    /// <summary>
    /// Methode zur erzeugung von logarithmisch verteilten Zahlen.
    /// </summary>
    /// <param name="start">Startwert</param>
    /// <param name="stop">Endwert</param>
    /// <returns>Zurückgegeben wird der logarithmische Zahlenraum</returns>
    public static double[] createLogSpace(double start, double stop, double ppd, bool appendStop = false) {
      // The step factor is 10^(1/ppd), so ppd values fall in each decade; ppd 3 gives a factor of
      // about 2.154.
      double mFactor = System.Math.Pow(mFactorLevel3, (1.0 / ppd));

      double TempStart = start;
      double TempStop = stop;
      // The walk always starts at the smaller bound; for a descending request, each value is
      // inserted at the front so the result still runs from start to stop.
      if(start > stop) {
        TempStart = stop;
        TempStop = start;
      }

      List<double> mLogSpace = new List<double>();
      // The first value is always added, so the result holds at least one element.
      do {
        if(start > stop)
          mLogSpace.Insert(0, TempStart);
        else
          mLogSpace.Add(TempStart);
        TempStart = TempStart * mFactor;
      } while(!((mFactor > 1) && (TempStart > TempStop)) || ((mFactor < 1) && (TempStart < TempStop)));

      if(appendStop)
        if(start > stop)
          mLogSpace.Insert(0, TempStop);
        else
          mLogSpace.Add(TempStop);

      return mLogSpace.ToArray();
    }

    /// <summary>
    /// Errechnet den Faktor im Modelling.
    /// </summary>
    /// <param name="matchError">Abweichung des letzten durchgangs vom Fitt.</param>
    public static double getFactorfromDeviation(double matchError) {
      double mLocalFactorParameter = mFactorLevel0;

      // An error above 1 keeps factor 1, (0.3, 1] gives 2, (0.1, 0.3] gives 5, and 0.1 or less
      // gives 10. NaN matches no branch and keeps 1.
      if((matchError > mErrorLimit1) && (matchError <= mErrorLimit0))
        mLocalFactorParameter = mFactorLevel1;
      else if((matchError > mErrorLimit2) && (matchError <= mErrorLimit1))
        mLocalFactorParameter = mFactorLevel2;
      else if(matchError <= mErrorLimit2)
        mLocalFactorParameter = mFactorLevel3;

      return mLocalFactorParameter;
    }

    /// <summary>
    /// Methode zum erzeugen der Modellierungsfrequenzen.
    /// </summary>
    /// <param name="freqList">Liste mit den gesetzten Modellierungsfrequenzen</param>
    /// <param name="dcData">Datenarray mit den Messdaten im Zeitbereich</param>
    public static List<double> generateFreqPointsForModel(List<double> freqList, DCChannelPoint[] dcData, double matchError) {
      bool mFreqListIsCorrect = false, mTDomainIsCorrect = false;

      mFreqListIsCorrect = (freqList != null) && freqList.Count > 0;
      // Eine letzte Zeit von null ergäbe eine unendliche Startfrequenz.
      mTDomainIsCorrect = (dcData != null) && dcData.Length != 0 && dcData.Last().Time > 0;

      double startFreqValue = mFreqListIsCorrect ? freqList[0] : 1.0e+3;
      double endFreqValue = mFreqListIsCorrect ? freqList[freqList.Count - 1] : 1.0e-3;
      // The new lowest frequency is 1000 divided by the last sample time and the fit factor; a
      // last time of 10000 with an error of 0.05 (factor 10) gives 0.01.
      double startValue = mTDomainIsCorrect ? 1.0e+3 / (dcData.Last().Time * getFactorfromDeviation(matchError)) : 1.0e-3;

      // The caller's list, if given, is extended in place and also returned.
      if(mFreqListIsCorrect) {
        if(mTDomainIsCorrect)
          freqList.AddRange(createLogSpace((endFreqValue / 2), startValue, 7, true));
      }
      else
        (freqList = freqList ?? new List<double>()).AddRange(createLogSpace(startFreqValue, endFreqValue, 3, true));

      return freqList;
    }
  }
}
