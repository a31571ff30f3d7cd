using System.Net.Sockets;

namespace Belrilio.Communication
{
    /// <summary>
    /// This delegate is called when a unit has been found when searching on the lan.
    /// </summary>
    /// <param name="unit">FoundUnit.</param>
    public delegate void UnitAdded(ConnectionLookup.FoundUnit unit);

    /// <summary>
    /// This delegate is called when a found unit on the lan has changed.
    /// </summary>
    /// <param name="unit">FoundUnit.</param>
    public delegate void UnitChanged(ConnectionLookup.FoundUnit unit);

    /// <summary>
    /// This delegate is called when a found unit has been removed from the lan.
    /// </summary>
    /// <param name="unit">FoundUnit.</param>
    public delegate void UnitRemoved(ConnectionLookup.FoundUnit unit);
}
