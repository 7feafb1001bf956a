/*
 * Lets the user pinch-zoom its first child view and, once zoomed in, drag it, writing both onto
 * the child's scale and translation. OnTouch tracks the gesture mode and drag offsets, then passes
 * each event to a ScaleGestureDetector whose OnScale callback updates the shared scale. OnTouch
 * then clamps the offsets to the zoomed child's bounds and applies them. The child must be added
 * before touches arrive.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace BralaNo.Droid.UI.Controls
{
    public class ZoomLayout : FrameLayout, ScaleGestureDetector.IOnScaleGestureListener, View.IOnTouchListener
    {
        private enum Mode
        {
            NONE,
            DRAG,
            ZOOM
        }
        /// <summary>
        /// Scale is kept between these two values: 1 is the unzoomed size and 4 is the largest
        /// zoom.
        /// </summary>
        private static float MIN_ZOOM = 1f;
        private static float MAX_ZOOM = 4f;
        private float scale = 1f;
        private Mode mode;
        private float lastScaleFactor;
        /// <summary>
        /// startX and startY are the touch point minus the offset left by the previous drag, so a
        /// new drag continues from where the last one ended; prevDx and prevDy carry that offset
        /// between gestures.
        /// </summary>
        private float startX, startY, dx, dy, prevDx, prevDy;
        private ScaleGestureDetector scaleDetector;

        public ZoomLayout(Context context) : base(context)
        {
            init(context);
        }

        private void init(Context context)
        {
            scaleDetector = new ScaleGestureDetector(context, this);
            SetOnTouchListener(this);
        }

        public bool OnTouch(View v, MotionEvent motionEvent)
        {
            switch (motionEvent.Action & MotionEventActions.Mask)
            {
                case MotionEventActions.Down:
                    // A drag only starts when zoomed in; at scale 1 the mode is left unchanged.
                    if (scale > MIN_ZOOM)
                    {
                        mode = Mode.DRAG;
                        startX = motionEvent.GetX() - prevDx;
                        startY = motionEvent.GetY() - prevDy;
                    }
                    break;
                case MotionEventActions.Move:
                    if (mode == Mode.DRAG)
                    {
                        dx = motionEvent.GetX() - startX;
                        dy = motionEvent.GetY() - startY;
                    }
                    break;
                case MotionEventActions.PointerDown:
                    mode = Mode.ZOOM;
                    break;
                case MotionEventActions.PointerUp:
                    // When one of several fingers lifts, the gesture goes back to dragging, using
                    // the start point already set.
                    mode = Mode.DRAG;
                    break;
                case MotionEventActions.Up:
                    mode = Mode.NONE;
                    prevDx = dx;
                    prevDy = dy;
                    break;
            }

            // The detector runs after the mode switch on every event, and during a pinch its
            // OnScale changes scale before the clamp below reads it.
            scaleDetector.OnTouchEvent(motionEvent);

            if ((mode == Mode.DRAG && scale >= MIN_ZOOM) || mode == Mode.ZOOM)
            {
                // Keeps an enclosing scroll view from taking over the gesture while zooming or
                // dragging.
                Parent.RequestDisallowInterceptTouchEvent(true);
                // The limit is half the extra width of the scaled child. For example, width 1000
                // at scale 2 gives (1000 - 500) / 2 * 2 = 500, so the child can shift 500 px
                // either way. At scale 1 the limit is 0 and no panning is possible.
                float maxDx = (child().Width - (child().Width / scale)) / 2 * scale;
                float maxDy = (child().Height - (child().Height / scale)) / 2 * scale;
                dx = Math.Min(Math.Max(dx, -maxDx), maxDx);
                dy = Math.Min(Math.Max(dy, -maxDy), maxDy);
                applyScaleAndTranslation();
            }

            // Consumes every event, so the Move and Up events of the gesture keep arriving here.
            return true;
        }

        private View child()
        {
            return GetChildAt(0);
        }

        private void applyScaleAndTranslation()
        {
            child().ScaleX = scale;
            child().ScaleY = scale;
            child().TranslationX = dx;
            child().TranslationY = dy;
        }

        public bool OnScale(ScaleGestureDetector detector)
        {
            float scaleFactor = scaleDetector.ScaleFactor;
            // Multiplies scale by the per-event factor and clamps it to 1..4, so scale 3 times
            // factor 1.5 gives 4.5, which is stored as 4. A factor whose sign differs from the
            // last one is dropped and resets lastScaleFactor to 0, so the next factor is applied.
            if (lastScaleFactor == 0 || (Math.Sign(scaleFactor) == Math.Sign(lastScaleFactor)))
            {
                scale *= scaleFactor;
                scale = Math.Max(MIN_ZOOM, Math.Min(scale, MAX_ZOOM));
                lastScaleFactor = scaleFactor;
            }
            else
            {
                lastScaleFactor = 0;
            }

            return true;
        }

        /// <summary>
        /// Returning true lets the detector go on to report OnScale calls for this gesture.
        /// </summary>
        public bool OnScaleBegin(ScaleGestureDetector detector)
        {
            return true;
        }

        public void OnScaleEnd(ScaleGestureDetector detector)
        {
        }
    }
}
