namespace Belrilio.Controls
{
    /// <summary>Raised before a FineCourseEdit acts; setting args.Cancel stops the action.</summary>
    public delegate void Cancelable(object sender, CancelableEventArgs args);
}
