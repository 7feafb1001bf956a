// Part of stubs/Android: Android.Views, Android.Widget and AndroidX.Core. Views hold their state
// (children, layout params, size, padding, transforms) and show nothing; gesture detectors
// report no gesture.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Util;

namespace Android.Views
{
    [Flags]
    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
        PointerDown = 5,
        PointerUp = 6,
        Mask = 255
    }

    public sealed class MotionEvent : Java.Lang.Object
    {
        readonly float _x, _y;

        MotionEvent(MotionEventActions action, float x, float y)
        {
            Action = action;
            (_x, _y) = (x, y);
        }

        public MotionEventActions Action { get; }

        /// <summary>
        /// Keeps only the action and position; the times and meta state are dropped.
        /// </summary>
        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) => new MotionEvent(action, x, y);

        public float GetX() => _x;
        public float GetY() => _y;
    }

    public interface IViewParent : Android.Runtime.IJavaObject
    {
        void RequestDisallowInterceptTouchEvent(bool disallowIntercept);
    }

    public class View : Java.Lang.Object
    {
        public View(Context context) => Context = context;
        /// <summary>
        /// The attribute set is ignored, so XML attributes never reach the view.
        /// </summary>
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }

        public Context Context { get; }
        public Resources Resources => Context.Resources;
        public IViewParent Parent { get; internal set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public int Width { get; private set; }
        public int Height { get; private set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public float ScaleX { get; set; } = 1f;
        public float ScaleY { get; set; } = 1f;
        public float TranslationX { get; set; }
        public float TranslationY { get; set; }
        /// <summary>
        /// Always 0, whereas Android uses the minimum size or the background's size.
        /// </summary>
        protected int SuggestedMinimumWidth => 0;
        protected int SuggestedMinimumHeight => 0;

        public void SetPadding(int left, int top, int right, int bottom) => (PaddingLeft, PaddingTop, PaddingRight, PaddingBottom) = (left, top, right, bottom);

        /// <summary>
        /// The listener is not stored and is never called.
        /// </summary>
        public void SetOnTouchListener(IOnTouchListener listener)
        {
        }

        /// <summary>Places the view; a new size is reported to OnSizeChanged.</summary>
        public void Layout(int l, int t, int r, int b)
        {
            var (oldW, oldH) = (Width, Height);
            (Width, Height) = (r - l, b - t);
            if (Width != oldW || Height != oldH) OnSizeChanged(Width, Height, oldW, oldH);
        }

        /// <summary>
        /// Calls only this view's OnDraw; unlike Android, no background and no children are drawn.
        /// </summary>
        public void Draw(Canvas canvas) => OnDraw(canvas);

        public void Invalidate()
        {
        }

        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
        {
        }

        public static int ResolveSize(int size, int measureSpec) => MeasureSpec.GetMode(measureSpec) switch
        {
            MeasureSpecMode.Exactly => MeasureSpec.GetSize(measureSpec),
            MeasureSpecMode.AtMost => Math.Min(size, MeasureSpec.GetSize(measureSpec)),
            _ => size
        };

        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) =>
            SetMeasuredDimension(ResolveSize(SuggestedMinimumWidth, widthMeasureSpec), ResolveSize(SuggestedMinimumHeight, heightMeasureSpec));

        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
        }

        protected virtual void OnDraw(Canvas canvas)
        {
        }

        public virtual bool OnTouchEvent(MotionEvent e) => false;

        protected virtual IParcelable OnSaveInstanceState() => AbsSavedState.EmptyState;

        protected virtual void OnRestoreInstanceState(IParcelable state)
        {
        }

        public enum MeasureSpecMode
        {
            Unspecified = 0,
            Exactly = 1073741824,
            AtMost = -2147483648
        }

        public static class MeasureSpec
        {
            public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & unchecked((int)0xc0000000));
            public static int GetSize(int measureSpec) => measureSpec & 0x3fffffff;
        }

        public interface IOnTouchListener : Android.Runtime.IJavaObject
        {
            bool OnTouch(View v, MotionEvent e);
        }

        public class BaseSavedState : AbsSavedState
        {
            public BaseSavedState(IParcelable superState) : base(superState) { }
            public BaseSavedState(Parcel source) : base(source) { }
        }
    }

    public abstract class AbsSavedState : Java.Lang.Object, IParcelable
    {
        public static readonly AbsSavedState EmptyState = new Empty();

        /// <summary>
        /// Accepts a null super state, whereas Android throws IllegalArgumentException.
        /// </summary>
        protected AbsSavedState(IParcelable superState) => SuperState = superState;
        /// <summary>
        /// Reads nothing from the parcel and always takes the empty state, whereas Android reads
        /// the super state from it.
        /// </summary>
        protected AbsSavedState(Parcel source) => SuperState = EmptyState;
        AbsSavedState() { }

        public IParcelable SuperState { get; }

        /// <summary>
        /// Writes nothing, whereas Android writes the super state.
        /// </summary>
        public virtual void WriteToParcel(Parcel dest, ParcelableWriteFlags flags)
        {
        }

        sealed class Empty : AbsSavedState
        {
        }
    }

    public class ViewGroup : View, IViewParent
    {
        readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public int ChildCount => _children.Count;

        public void AddView(View child)
        {
            // A child that already has a parent is added again without being removed from it,
            // whereas Android throws IllegalStateException.
            _children.Add(child);
            child.Parent = this;
        }

        public void RemoveAllViews()
        {
            _children.ForEach(c => c.Parent = null);
            _children.Clear();
        }

        public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;

        public void RequestDisallowInterceptTouchEvent(bool disallowIntercept)
        {
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            /// <summary>
            /// Width and height are dropped, not kept as on Android.
            /// </summary>
            public LayoutParams(int width, int height)
            {
            }
        }
    }

    /// <summary>Inflates the app's layout files: each element becomes the widget of its name.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context _context;

        LayoutInflater(Context context) => _context = context;

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Create(XDocument.Load(_context.Resources.FileOf("layout", resource)).Root);
            if (attachToRoot) root?.AddView(view);
            // Always returns the inflated view, whereas Android returns the root when a root is
            // given and attachToRoot is true.
            return view;
        }

        View Create(XElement element)
        {
            var name = element.Name.LocalName;
            var type = new[] { "Android.Widget.", "Android.Views." }.Select(ns => typeof(View).Assembly.GetType(ns + name)).FirstOrDefault(t => t != null)
                ?? throw new InvalidOperationException($"Binary XML file: Error inflating class {name}");
            // Uses the one-argument constructor, so no XML attribute reaches the view, whereas
            // Android calls the constructor that takes an attribute set.
            var view = (View)Activator.CreateInstance(type, _context);
            foreach (var child in element.Elements())
            {
                ((ViewGroup)view).AddView(Create(child));
            }
            return view;
        }
    }

    public class ScaleGestureDetector : Java.Lang.Object
    {
        public ScaleGestureDetector(Context context, IOnScaleGestureListener listener) { }

        public float ScaleFactor { get; } = 1f;
        public float CurrentSpanX { get; }
        public float CurrentSpanY { get; }
        public float FocusX { get; }
        public float FocusY { get; }

        /// <summary>
        /// Returns true without calling the listener, so no scale gesture is ever reported and
        /// ScaleFactor stays 1.
        /// </summary>
        public bool OnTouchEvent(MotionEvent e) => true;

        public interface IOnScaleGestureListener : Android.Runtime.IJavaObject
        {
            bool OnScale(ScaleGestureDetector detector);
            bool OnScaleBegin(ScaleGestureDetector detector);
            void OnScaleEnd(ScaleGestureDetector detector);
        }

        public class SimpleOnScaleGestureListener : Java.Lang.Object, IOnScaleGestureListener
        {
            public virtual bool OnScale(ScaleGestureDetector detector) => false;
            public virtual bool OnScaleBegin(ScaleGestureDetector detector) => true;
            public virtual void OnScaleEnd(ScaleGestureDetector detector) { }
        }
    }

    public class GestureDetector : Java.Lang.Object
    {
        public interface IOnGestureListener : Android.Runtime.IJavaObject
        {
            bool OnDown(MotionEvent e);
            bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);
        }

        public class SimpleOnGestureListener : Java.Lang.Object, IOnGestureListener
        {
            public virtual bool OnDown(MotionEvent e) => false;
            public virtual bool OnDoubleTap(MotionEvent e) => false;
            public virtual bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY) => false;
        }
    }
}

namespace Android.Widget
{
    using Android.Graphics.Drawables;
    using Android.Views;

    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }

        public Orientation Orientation { get; set; }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        public Drawable Drawable { get; private set; }

        public void SetImageBitmap(Bitmap bm) => Drawable = new BitmapDrawable(bm);
    }

    public class OverScroller : Java.Lang.Object
    {
        public OverScroller(Context context) { }

        public void ForceFinished(bool finished)
        {
        }
    }
}

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap) => Bitmap = bitmap;

        public Bitmap Bitmap { get; }
    }
}

namespace AndroidX.Core.View
{
    using Android.Views;

    public class GestureDetectorCompat : Java.Lang.Object
    {
        public GestureDetectorCompat(Context context, GestureDetector.IOnGestureListener listener) => Listener = listener;

        public GestureDetector.IOnGestureListener Listener { get; }

        /// <summary>
        /// Only a Down event reaches the listener, through OnDown; scroll, fling and double tap are
        /// never reported.
        /// </summary>
        public bool OnTouchEvent(MotionEvent e) => e.Action == MotionEventActions.Down && Listener.OnDown(e);
    }

    public static class ViewCompat
    {
        public static void PostInvalidateOnAnimation(Android.Views.View view) => view.Invalidate();
    }
}

namespace AndroidX.Core.Widget
{
    public class EdgeEffectCompat : Java.Lang.Object
    {
        public EdgeEffectCompat(Context context) { }

        public bool OnPull(float deltaDistance) => true;

        public bool OnRelease() => true;
    }
}
