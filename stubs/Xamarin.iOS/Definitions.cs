// Stand-in for the types of the Xamarin.iOS platform assembly that only the AMPopTip binding
// definition names, and one type of each namespace that is only named by a using directive.
// None of them does anything here: no view can be shown on this machine.
namespace UIKit
{
    public class UIView
    {
    }

    public class UIColor
    {
    }

    public class UIFont
    {
    }

    public struct UIEdgeInsets
    {
    }

    public enum UITextAlignment
    {
        Left, Center, Right, Justified, Natural
    }

    public enum UISwipeGestureRecognizerDirection
    {
        Right = 1, Left = 2, Up = 4, Down = 8
    }
}

namespace CoreGraphics
{
    public struct CGPoint
    {
    }

    public struct CGSize
    {
    }

    public struct CGRect
    {
    }
}

namespace Metal
{
    public interface IMTLDevice
    {
    }
}

namespace CoreAnimation
{
    public class CALayer
    {
    }
}

namespace Xamarin
{
    public class LinkerSafeAttribute : System.Attribute
    {
    }
}
