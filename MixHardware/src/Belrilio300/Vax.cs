namespace MixHardware.Belrilio300
{
   /// <summary>
   /// Adds nothing to Xvu. Belrilio300Instrument creates it with the name "vax".
   /// </summary>
   public class Vax : Xvu
   {
      public Vax(Belrilio300Instrument instr, string name)
         : base(instr, name) { }
   }
}
