using CoreFoundation;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using System;
using System.Runtime.CompilerServices;
using UIKit;
using Xamarin;

namespace Shared
{
	// @interface AMPopTip : UIView
	[BaseType (typeof(UIView))]
	interface AMPopTip
	{
		// @property (assign, nonatomic) CGPoint arrowPosition;
		[Export ("arrowPosition")]
		CGPoint ArrowPosition { get; }

		// @property (nonatomic, weak) UIView * _Nonnull containerView;
		[NullAllowed, Export ("containerView", ArgumentSemantic.Weak)]
		UIView ContainerView { get; }

		// @property (assign, nonatomic) AMPopTipDirection direction;
		[Export ("direction", ArgumentSemantic.Assign)]
		AMPopTipDirection Direction { get; }

		// @property (copy, nonatomic) void (^ _Nonnull)(void) tapHandler;
		[Export ("tapHandler", ArgumentSemantic.Copy), NullAllowed]
		unsafe Action TapHandler { get; set; }

		// @property (copy, nonatomic) void (^ _Nonnull)(void) dismissHandler;
		[Export ("dismissHandler", ArgumentSemantic.Copy), NullAllowed]
		unsafe Action DismissHandler { get; set; }

		// @property (copy, nonatomic) void (^ _Nonnull)(void) appearHandler;
		[Export ("appearHandler", ArgumentSemantic.Copy), NullAllowed]
		unsafe Action AppearHandler { get; set; }

		// @property (assign, nonatomic) CGSize arrowSize;
		[Export ("arrowSize", ArgumentSemantic.Assign)]
		CGSize ArrowSize { get; set; }

		// @property (assign, nonatomic) CGFloat borderWidth;
		[Export ("borderWidth")]
		nfloat BorderWidth { get; set; }

		// @property (nonatomic, strong) UIColor * _Nonnull borderColor;
		[Export ("borderColor", ArgumentSemantic.Strong)]
		UIColor BorderColor { get; set; }

		// @property (nonatomic, strong) UIColor * _Nonnull textColor;
		[Export ("textColor", ArgumentSemantic.Strong)]
		UIColor TextColor { get; set; }

		// @property (nonatomic, strong) UIFont * _Nonnull font;
		[Export ("font", ArgumentSemantic.Strong)]
		UIFont Font { get; set; }

		// @property (assign, nonatomic) NSTextAlignment textAlignment;
		[Export ("textAlignment", ArgumentSemantic.Assign)]
		UITextAlignment TextAlignment { get; set; }

		// @property (nonatomic, strong) UIColor * _Nonnull popoverColor;
		[Export ("popoverColor", ArgumentSemantic.Strong)]
		UIColor PopoverColor { get; set; }

		// @property (assign, nonatomic) CGFloat edgeMargin;
		[Export ("edgeMargin")]
		nfloat EdgeMargin { get; set; }

		// @property (assign, nonatomic) CGFloat offset;
		[Export ("offset")]
		nfloat Offset { get; set; }

		// @property (assign, nonatomic) UIEdgeInsets edgeInsets;
		[Export ("edgeInsets", ArgumentSemantic.Assign)]
		UIEdgeInsets EdgeInsets { get; set; }

		// @property (assign, nonatomic) CGFloat radius;
		[Export ("radius")]
		nfloat Radius { get; set; }

		// @property (assign, nonatomic, getter = isRounded) BOOL rounded;
		[Export ("rounded")]
		bool Rounded { [Bind ("isRounded")] get; set; }

		// @property (assign, nonatomic) BOOL shouldDismissOnTapOutside;
		[Export ("shouldDismissOnTapOutside")]
		bool ShouldDismissOnTapOutside { get; set; }

		// @property (assign, nonatomic) BOOL shouldDismissOnTap;
		[Export ("shouldDismissOnTap")]
		bool ShouldDismissOnTap { get; set; }

		// @property (assign, nonatomic) BOOL shouldDismissOnSwipeOutside;
		[Export ("shouldDismissOnSwipeOutside")]
		bool ShouldDismissOnSwipeOutside { get; set; }

		// @property (assign, nonatomic) UISwipeGestureRecognizerDirection swipeRemoveGestureDirection;
		[Export ("swipeRemoveGestureDirection", ArgumentSemantic.Assign)]
		UISwipeGestureRecognizerDirection SwipeRemoveGestureDirection { get; set; }

		// @property (assign, nonatomic) BOOL isAnimating;
		[Export ("isAnimating")]
		bool IsAnimating { get; }

		// @property (assign, nonatomic) BOOL isVisible;
		[Export ("isVisible")]
		bool IsVisible { get; }

		// @property (assign, nonatomic) CGFloat padding;
		[Export ("padding")]
		nfloat Padding { get; set; }

		// @property (assign, nonatomic) double animationIn;
		[Export ("animationIn")]
		double AnimationIn { get; set; }

		// @property (assign, nonatomic) double animationOut;
		[Export ("animationOut")]
		double AnimationOut { get; set; }

		// @property (assign, nonatomic) double delayIn;
		[Export ("delayIn")]
		double DelayIn { get; set; }

		// @property (assign, nonatomic) double delayOut;
		[Export ("delayOut")]
		double DelayOut { get; set; }

		// @property (assign, nonatomic) AMPopTipEntranceAnimation entranceAnimation;
		[Export ("entranceAnimation", ArgumentSemantic.Assign)]
		AMPopTipEntranceAnimation EntranceAnimation { get; set; }

		// @property (copy, nonatomic) void (^ _Nonnull)(void (^ _Nonnull)(void)) entranceAnimationHandler;
		[Export ("entranceAnimationHandler", ArgumentSemantic.Copy), NullAllowed]
		unsafe Action<Action> EntranceAnimationHandler { get; set; }

		// @property (assign, nonatomic) AMPopTipActionAnimation actionAnimation;
		[Export ("actionAnimation", ArgumentSemantic.Assign)]
		AMPopTipActionAnimation ActionAnimation { get; set; }

		// @property (assign, nonatomic) CGFloat actionBounceOffset;
		[Export ("actionBounceOffset")]
		nfloat ActionBounceOffset { get; set; }

		// @property (assign, nonatomic) CGFloat actionFloatOffset;
		[Export ("actionFloatOffset")]
		nfloat ActionFloatOffset { get; set; }

		// @property (assign, nonatomic) CGFloat actionPulseOffset;
		[Export ("actionPulseOffset")]
		nfloat ActionPulseOffset { get; set; }

		// @property (assign, nonatomic) double actionAnimationIn;
		[Export ("actionAnimationIn")]
		double ActionAnimationIn { get; set; }

		// @property (assign, nonatomic) double actionAnimationOut;
		[Export ("actionAnimationOut")]
		double ActionAnimationOut { get; set; }

		// @property (assign, nonatomic) double actionDelayIn;
		[Export ("actionDelayIn")]
		double ActionDelayIn { get; set; }

		// @property (assign, nonatomic) double actionDelayOut;
		[Export ("actionDelayOut")]
		double ActionDelayOut { get; set; }

		// @property (assign, nonatomic) CGRect fromFrame;
		[Export ("fromFrame", ArgumentSemantic.Assign)]
		CGRect FromFrame { get; set; }

		// +(instancetype _Nonnull)popTip;
		[Static]
		[Export ("popTip")]
		AMPopTip PopTip ();

		// -(void)updateText:(NSString * _Nonnull)text;
		[Export ("updateText:")]
		void UpdateText (string text);

		// -(void)showText:(NSString * _Nonnull)text direction:(AMPopTipDirection)direction maxWidth:(CGFloat)maxWidth inView:(UIView * _Nonnull)view fromFrame:(CGRect)frame;
		[Export ("showText:direction:maxWidth:inView:fromFrame:")]
		void ShowText (string text, AMPopTipDirection direction, nfloat maxWidth, UIView view, CGRect frame);

		// -(void)showText:(NSString * _Nonnull)text direction:(AMPopTipDirection)direction maxWidth:(CGFloat)maxWidth inView:(UIView * _Nonnull)view fromFrame:(CGRect)frame duration:(NSTimeInterval)interval;
		[Export ("showText:direction:maxWidth:inView:fromFrame:duration:")]
		void ShowText (string text, AMPopTipDirection direction, nfloat maxWidth, UIView view, CGRect frame, double interval);

		// -(void)showCustomView:(UIView * _Nonnull)customView direction:(AMPopTipDirection)direction inView:(UIView * _Nonnull)view fromFrame:(CGRect)frame;
		[Export ("showCustomView:direction:inView:fromFrame:")]
		void ShowCustomView (UIView customView, AMPopTipDirection direction, UIView view, CGRect frame);

		// -(void)showCustomView:(UIView * _Nonnull)customView direction:(AMPopTipDirection)direction inView:(UIView * _Nonnull)view fromFrame:(CGRect)frame duration:(NSTimeInterval)interval;
		[Export ("showCustomView:direction:inView:fromFrame:duration:")]
		void ShowCustomView (UIView customView, AMPopTipDirection direction, UIView view, CGRect frame, double interval);

		// -(void)showAttributedText:(NSAttributedString * _Nonnull)text direction:(AMPopTipDirection)direction maxWidth:(CGFloat)maxWidth inView:(UIView * _Nonnull)view fromFrame:(CGRect)frame;
		[Export ("showAttributedText:direction:maxWidth:inView:fromFrame:")]
		void ShowAttributedText (NSAttributedString text, AMPopTipDirection direction, nfloat maxWidth, UIView view, CGRect frame);

		// -(void)showAttributedText:(NSAttributedString * _Nonnull)text direction:(AMPopTipDirection)direction maxWidth:(CGFloat)maxWidth inView:(UIView * _Nonnull)view fromFrame:(CGRect)frame duration:(NSTimeInterval)interval;
		[Export ("showAttributedText:direction:maxWidth:inView:fromFrame:duration:")]
		void ShowAttributedText (NSAttributedString text, AMPopTipDirection direction, nfloat maxWidth, UIView view, CGRect frame, double interval);

		// -(void)hide;
		[Export ("hide")]
		void Hide ();

		// -(void)startActionAnimation;
		[Export ("startActionAnimation")]
		void StartActionAnimation ();

		// -(void)stopActionAnimation;
		[Export ("stopActionAnimation")]
		void StopActionAnimation ();
	}
}
