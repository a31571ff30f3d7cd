namespace Belrilio.Controls
{
    /// <summary>Raised by a FineCourseEdit when its value changes, with the new value.</summary>
    public delegate void TextUpdate(object sender, double value);
}
