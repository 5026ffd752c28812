/*
 * Enumerations shared by the other files: layout gravity, orientation, text alignment, touch
 * events, animations, device kind, network reachability, a menu's priority and status, and the pop
 * tip's direction and animations. Only types are declared here, with no behavior.
 */
namespace Shared
{
    public enum Gravity { TopLeft, TopCenter, TopRight, CenterLeft, Center, CenterRight, BottomLeft, BottomCenter, BottomRight, CenterVertical, CenterHorizontal, Frame }
    public enum Orientation { Horizontal, Vertical }
    public enum Color { Red = 0xFF0000, Green = 0x00FF00, Blue = 0x0000FF }
    public enum TextAlignment { TopLeft, TopCenter, TopRight, CenterLeft, Center, CenterRight, BottomLeft, BottomCenter, BottomRight }
    public enum EventType
    {
        Down, Up, Long
    }
    internal enum EventActions
    {
        Down, Move, Up, Cancel
    }
    public enum Animate
    {
        None, UpToDown, DownToUp, LeftToRight, RightToLeft, Rotation
    }
    public enum Device
    {
        Android, Ios, Phone
    }
    internal enum MyNetworkStatus
    {
        NotReachable, ReachableViaCarrierDataNetwork, ReachableViaWiFiNetwork
    }
    /// <summary>
    /// Backed by uint rather than the default int, so its members are stored as unsigned 32-bit
    /// values, as BQMenuStatus's are.
    /// </summary>
    public enum BQMenuPriority : uint
    {
        BelowContent, OverContent
    }
    public enum BQMenuStatus : uint
    {
        Hide, Moving, Show
    }
    public enum AMPopTipDirection
    {
        Up, Down, Left, Right, None
    }

    public enum AMPopTipEntranceAnimation
    {
        Scale, Transition, None, Custom
    }

    public enum AMPopTipActionAnimation
    {
        Bounce, Float, Pulse, None
    }


}
