/*
 * Draws a line chart of a DynamicsItem series in a normalized space running from -1 to 1 on both
 * axes, with items spread evenly across x and each Value mapped so that 0 lands on the bottom edge
 * and 1 on the top. _mCurrentViewport holds the visible part of that space, and GetDrawX and
 * GetDrawY map it into _mContentRect, which sits below three header rows of day, month and year
 * labels. SetItems measures label widths with the label paint and resets the viewport. OnDraw then
 * draws the headers and the clipped grid, points, lines and labels. Pinches zoom horizontally
 * around their focus and drags pan the viewport, which SavedState carries across instance-state
 * saves.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.View;
using AndroidX.Core.Widget;
using static Android.Views.ScaleGestureDetector;
using JavaMath = Java.Lang.Math;
using View = Android.Views.View;

namespace BralaNo.Droid.UI.Controls.Dynamics
{
    public class DynamicsView : View
    {
        /// <summary>
        /// ARGB colors with full alpha; unchecked is needed because these values exceed
        /// int.MaxValue.
        /// </summary>
        private const int BLACK = unchecked((int)0xff000000);
        private const int GRAY = unchecked((int)0xff888888);
        private const int BLUE = unchecked((int)0xff0000ff);

        private const float PAN_VELOCITY_FACTOR = 2f;
        /// <summary>
        /// Used only to place flag bitmaps: each one starts this fraction of its own width to the
        /// left of its data point.
        /// </summary>
        private const float ZOOM_AMOUNT = 0.25f;
        /// <summary>
        /// Bounds on the viewport width in OnScale, as multiples of the initial window width that
        /// _itemsMax gives.
        /// </summary>
        private const float SCALE_MIN_X = 0.3f;
        private const float SCALE_MAX_X = 5f;

        /// <summary>
        /// Chart coordinate range; item positions, values and the viewport are all expressed in it.
        /// </summary>
        private const float AXIS_X_MIN = -1f;
        private const float AXIS_X_MAX = 1f;
        private const float AXIS_Y_MIN = -1f;
        private const float AXIS_Y_MAX = 1f;

        /// <summary>
        /// Header rows reserved above the content area; DrawAxes fills them bottom-up with day,
        /// month and year labels.
        /// </summary>
        int _numHeaders;
        float _labelTextSize;
        private int _labelTextColor;
        private Paint _labelTextPaint;
        /// <summary>
        /// Descent below the text baseline, used to lift a label's baseline off the lower edge of
        /// its row.
        /// </summary>
        private int _labelBaseline;
        private int _labelHeight;
        float _gridThickness;
        private int _gridColor;
        private Paint _gridPaint;
        private int _gridNumY;
        float _dataLineThickness;
        private int _dataLineColor;
        private Paint _dataLinePaint;
        float _dataRadius;
        private int _dataColor;
        private Paint _dataPaint;
        private Paint _bitmapPaint;

        private char[] _labelBuffer = new char[100];
        private DynamicsItem[] _items;
        /// <summary>
        /// Number of items the initial viewport shows; it is also the reference width for the zoom
        /// limits in OnScale.
        /// </summary>
        int _itemsMax;

        private ScaleGestureDetector _scaleGestureDetector;
        private IOnScaleGestureListener _scaleGestureListener;
        private GestureDetectorCompat _gestureDetector;
        private Android.Views.GestureDetector.IOnGestureListener _gestureListener;
        private OverScroller _scroller;

        /// <summary>
        /// Used with y growing upward: Top holds the lower y bound and Bottom the upper one, which
        /// GetDrawY flips to screen direction.
        /// </summary>
        private RectF _mCurrentViewport = new RectF(AXIS_X_MIN, AXIS_Y_MIN, AXIS_X_MAX, AXIS_Y_MAX);
        /// <summary>
        /// Pixel area of the plot, set in OnSizeChanged; all chart-to-pixel mapping goes through
        /// it.
        /// </summary>
        private readonly Rect _mContentRect = new Rect();
        private PointF _zoomFocalPoint = new PointF();
        private RectF _scrollerStartViewport = new RectF();
        private EdgeEffectCompat _edgeEffectTop;
        private EdgeEffectCompat _edgeEffectBottom;
        private EdgeEffectCompat _edgeEffectLeft;
        private EdgeEffectCompat _edgeEffectRight;
        private bool _edgeEffectTopActive;
        private bool _edgeEffectBottomActive;
        private bool _edgeEffectLeftActive;
        private bool _edgeEffectRightActive;
        /// <summary>
        /// Scratch arrays for Canvas.DrawLines, grown when too small and otherwise reused on every
        /// draw.
        /// </summary>
        private float[] _headerXLinesBuffer = new float[0];
        private float[] _headerYLinesBuffer = new float[0];
        private float[] _axisXLinesBuffer = new float[0];
        private float[] _axisYLinesBuffer = new float[0];
        private float[] _seriesPointsBuffer = new float[0];
        private float[] _seriesLinesBuffer = new float[0];
        private Point _surfaceSizeBuffer = new Point();

        public DynamicsView(Context context)
            : base(context)
        {
            Init(context);
        }

        public DynamicsView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Init(context);
        }

        public DynamicsView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Init(context);
        }

        /// <summary>
        /// Order matters: listeners exist before the detectors that take them, and field values are
        /// set before InitPaints reads them. SetItems also depends on the label paint made here.
        /// </summary>
        private void Init(Context context)
        {
            _scaleGestureListener = new MyScaleGestureListener(this);
            _gestureListener = new MyGestureListener(this);

            _numHeaders = 3;
            _labelTextColor = BLACK;
            // Label text size comes from a dimension resource, already in pixels.
            _labelTextSize = Resources.GetDimensionPixelSize(Resource.Dimension.smaller_text_size);
            _gridThickness = 3;
            _gridColor = GRAY;
            _gridNumY = 4;
            _dataLineThickness = 8;
            _dataLineColor = BLUE;
            _dataRadius = 10;
            _dataColor = BLUE;

            _items = new DynamicsItem[0];
            _itemsMax = 0;

            InitPaints();

            // Sets up interactions
            _scaleGestureDetector = new ScaleGestureDetector(context, _scaleGestureListener);
            _gestureDetector = new GestureDetectorCompat(context, _gestureListener);
            _scroller = new OverScroller(context);

            // Sets up edge effects
            _edgeEffectLeft = new EdgeEffectCompat(context);
            _edgeEffectTop = new EdgeEffectCompat(context);
            _edgeEffectRight = new EdgeEffectCompat(context);
            _edgeEffectBottom = new EdgeEffectCompat(context);
        }

        /// <summary>
        /// A null array is ignored and leaves the current items and viewport as they were.
        /// </summary>
        public void SetItems(DynamicsItem[] items, int itemsMax)
        {
            if (items != null)
            {
                _items = items;
                // Clamped to the item count; for example 10 items with itemsMax 20 keep 10.
                _itemsMax = (itemsMax < items.Length) ? itemsMax : items.Length;

                foreach (var item in items)
                {
                    // Text widths are measured once here so that drawing can hide any label wider
                    // than the space it would get.
                    item.TextValueSize = _labelTextPaint.MeasureText(item.TextValue);
                    item.TextTimeSize = _labelTextPaint.MeasureText(item.TextTime);
                    item.TextDaySize = _labelTextPaint.MeasureText(item.TextDay);
                    item.TextMonthSize = _labelTextPaint.MeasureText(item.TextMonth);
                    item.TextYearSize = _labelTextPaint.MeasureText(item.TextYear);
                }

                // Opens on the first itemsMax items at full height. Example: 20 items with
                // itemsMax 5 shows -1 to -0.5; no items shows the whole axis. Any viewport
                // restored earlier is replaced.
                SetCurrentViewport(new RectF(AXIS_X_MIN, AXIS_Y_MIN,
                    _items.Length == 0 ? AXIS_X_MAX : AXIS_X_MIN + ((float)_itemsMax / _items.Length) * 2, AXIS_Y_MAX));
            }
        }

        /// <summary>
        /// (Re)initializes {@link Paint} objects based on current attributes.
        /// </summary>
        public void InitPaints()
        {
            // Sets up axis text paint
            _labelTextPaint = new Paint
            {
                AntiAlias = true,
                TextSize = _labelTextSize,
                TextAlign = Paint.Align.Center,
                Color = new Color(_labelTextColor)
            };
            // _labelHeight is the full line height from top to bottom; each header row is that
            // tall.
            Paint.FontMetricsInt fontMetrics = _labelTextPaint.GetFontMetricsInt();
            _labelBaseline = JavaMath.Abs(fontMetrics.Bottom);
            _labelHeight = JavaMath.Abs(fontMetrics.Bottom - fontMetrics.Top);

            // Sets up grid paint
            _gridPaint = new Paint { StrokeWidth = _gridThickness, Color = new Color(_gridColor) };
            _gridPaint.SetStyle(Paint.Style.Stroke);

            // Sets up data line paint
            _dataLinePaint = new Paint { StrokeWidth = _dataLineThickness, Color = new Color(_dataLineColor) };
            _dataLinePaint.SetStyle(Paint.Style.Stroke);
            _dataLinePaint.AntiAlias = true;

            // Sets up data point paint
            _dataPaint = new Paint { Color = new Color(_dataColor) };
            _dataPaint.SetStyle(Paint.Style.Fill);
            _dataPaint.AntiAlias = true;

            _bitmapPaint = new Paint();
        }

        protected override void OnSizeChanged(int w, int h, int oldW, int oldH)
        {
            base.OnSizeChanged(w, h, oldW, oldH);
            // The content area starts below the header rows inside the padding; for example, with
            // no padding and a label height of 40, it begins at y 120. It uses _labelHeight from
            // the last InitPaints.
            _mContentRect.Set(PaddingLeft, PaddingTop + _numHeaders * _labelHeight,
                Width - PaddingRight,
                Height - PaddingBottom);
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // Asks for at least the minimum chart size plus padding on each side, resolved against
            // the parent's spec and never below the suggested minimum.
            int minChartSize = Resources.GetDimensionPixelSize(Resource.Dimension.smaller_min_chart_size);
            SetMeasuredDimension(
                JavaMath.Max(SuggestedMinimumWidth, ResolveSize(minChartSize + PaddingLeft + PaddingRight, widthMeasureSpec)),
                JavaMath.Max(SuggestedMinimumHeight, ResolveSize(minChartSize + PaddingTop + PaddingBottom, heightMeasureSpec))
            );
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            // Headers lie above _mContentRect, so they are drawn before the clip; the series is
            // clipped so that partly visible points and lines stay out of the headers and padding.
            DrawAxes(canvas);
            int saveCount = canvas.Save();
            canvas.ClipRect(_mContentRect);
            DrawDataSeriesUnclipped(canvas);
            canvas.RestoreToCount(saveCount);
        }

        /// <summary>
        /// Draws grid
        /// </summary>
        private void DrawAxes(Canvas canvas)
        {
            // Horizontal header separators: row k's line sits k+1 label heights above the content
            // top, so the last one closes the top of the year row.
            if (_headerYLinesBuffer.Length < _numHeaders * 4)
            {
                _headerYLinesBuffer = new float[_numHeaders * 4];
            }
            for (int head = 0; head < _numHeaders; head++)
            {
                float y = _mContentRect.Top - (head + 1) * _labelHeight;
                _headerYLinesBuffer[head * 4] = _mContentRect.Left;
                _headerYLinesBuffer[head * 4 + 1] = y;
                _headerYLinesBuffer[head * 4 + 2] = _mContentRect.Right;
                _headerYLinesBuffer[head * 4 + 3] = y;
            }
            canvas.DrawLines(_headerYLinesBuffer, 0, _numHeaders * 4, _gridPaint);

            // Each item owns a slot of width 2/n in chart units; for 20 items a slot is 0.1.
            float step_x = 2f / _items.Length;
            float scale = _mContentRect.Width() / _mCurrentViewport.Width();
            // Fractional slot indices of the viewport edges. For example, with 20 items and a
            // viewport from -0.95 to -0.45, iLeft is about 0.5 and iRight about 5.5.
            float iLeft = (_mCurrentViewport.Left - AXIS_X_MIN) / step_x;
            float iRight = (_mCurrentViewport.Right - AXIS_X_MIN) / step_x;
            int intLeft = (int)JavaMath.Floor(iLeft);
            int intRight = (int)JavaMath.Floor(iRight);
            // Extends the range to take in the slot that the right edge cuts into, without passing
            // the last item. In the example, intRight becomes 6, so items 0 to 5 are walked.
            if (intRight < _items.Length)
            {
                intRight++;
            }
            // Parts of the first and last visible slots that lie outside the viewport: about +0.05
            // on the left and -0.05 on the right in the example.
            float shiftLeft = (iLeft - intLeft) * step_x;
            float shiftRight = (iRight - intRight) * step_x;
            int numX = intRight - intLeft;
            int count = 0;
            // Sized for up to one separator per header row for each walked item.
            if (_headerXLinesBuffer.Length < _numHeaders * (numX + 1) * 4)
            {
                _headerXLinesBuffer = new float[_numHeaders * (numX + 1) * 4];
            }
            float dayMin, monthMin, yearMin;
            // Each row tracks the centre of the first item in its current run of equal values,
            // starting at the first walked item.
            dayMin = monthMin = yearMin = AXIS_X_MIN + (intLeft + 0.5f) * step_x;
            for (int i = 0; i < numX; i++)
            {
                DynamicsItem item = _items[intLeft + i];
                float x = AXIS_X_MIN + (intLeft + i + 0.5f) * step_x;
                float xRight = x + GetRightShift(x, iRight, step_x, shiftRight);
                // A day run ends at the last walked item or where the next item's Day differs. The
                // first test keeps the lookup of the next item inside the walked range.
                if (i >= numX - 1 || item.Day != _items[intLeft + i + 1].Day)
                {
                    // The label spans the run's slots, trimmed to the viewport at either end, and
                    // is centred on that visible span. It is drawn only when its measured width
                    // fits that span in pixels.
                    float xLeft = dayMin + GetLeftShift(dayMin, iLeft, step_x, shiftLeft);
                    if (item.TextDaySize < (xRight - xLeft) * scale)
                    {
                        _labelTextPaint.TextAlign = Paint.Align.Center;
                        canvas.DrawText(item.TextDay, GetDrawX((xLeft + xRight) / 2), _mContentRect.Top - _labelBaseline,
                            _labelTextPaint);
                    }
                    // The separator marks the left edge of the run's first slot and spans only the
                    // day row, directly above the content.
                    _headerXLinesBuffer[count * 4] = GetDrawX(dayMin - 0.5f * step_x);
                    _headerXLinesBuffer[count * 4 + 1] = _mContentRect.Top;
                    _headerXLinesBuffer[count * 4 + 2] = GetDrawX(dayMin - 0.5f * step_x);
                    _headerXLinesBuffer[count * 4 + 3] = _mContentRect.Top - _labelHeight;
                    count++;
                    // The next run starts at the following item's centre.
                    dayMin = x + step_x;
                }
                if (i >= numX - 1 || item.Month != _items[intLeft + i + 1].Month)
                {
                    // Same as the day row, one label height higher, for runs of equal Month.
                    float xLeft = monthMin + GetLeftShift(monthMin, iLeft, step_x, shiftLeft);
                    if (item.TextMonthSize < (xRight - xLeft) * scale)
                    {
                        _labelTextPaint.TextAlign = Paint.Align.Center;
                        canvas.DrawText(item.TextMonth, GetDrawX((xLeft + xRight) / 2),
                            _mContentRect.Top - _labelBaseline - _labelHeight, _labelTextPaint);
                    }
                    _headerXLinesBuffer[count * 4] = GetDrawX(monthMin - 0.5f * step_x);
                    _headerXLinesBuffer[count * 4 + 1] = _mContentRect.Top - _labelHeight;
                    _headerXLinesBuffer[count * 4 + 2] = GetDrawX(monthMin - 0.5f * step_x);
                    _headerXLinesBuffer[count * 4 + 3] = _mContentRect.Top - 2 * _labelHeight;
                    count++;
                    monthMin = x + step_x;
                }
                if (i >= numX - 1 || item.Year != _items[intLeft + i + 1].Year)
                {
                    // Same again for runs of equal Year, in the top row.
                    float xLeft = yearMin + GetLeftShift(yearMin, iLeft, step_x, shiftLeft);
                    if (item.TextYearSize < (xRight - xLeft) * scale)
                    {
                        _labelTextPaint.TextAlign = Paint.Align.Center;
                        canvas.DrawText(item.TextYear, GetDrawX((xLeft + xRight) / 2),
                            _mContentRect.Top - _labelBaseline - 2 * _labelHeight, _labelTextPaint);
                    }
                    _headerXLinesBuffer[count * 4] = GetDrawX(yearMin - 0.5f * step_x);
                    _headerXLinesBuffer[count * 4 + 1] = _mContentRect.Top - 2 * _labelHeight;
                    _headerXLinesBuffer[count * 4 + 2] = GetDrawX(yearMin - 0.5f * step_x);
                    _headerXLinesBuffer[count * 4 + 3] = _mContentRect.Top - 3 * _labelHeight;
                    count++;
                    yearMin = x + step_x;
                }
            }
            // Only the segments filled in this pass are drawn; entries left over from larger
            // earlier passes are ignored.
            canvas.DrawLines(_headerXLinesBuffer, 0, count * 4, _gridPaint);
        }

        /// <summary>
        /// Draws the grid, points, connecting lines and text in chart coordinates; clipping comes
        /// from OnDraw.
        /// </summary>
        private void DrawDataSeriesUnclipped(Canvas canvas)
        {
            // Draw grid
            float step_x = 2f / _items.Length;

            // Edge slots are rounded to the nearest index, then widened by one on each side within
            // 0 and n. Partly visible items are drawn, and lines come in from just off screen.
            // Example: 20 items, viewport -1 to -0.42 gives 0 and round(5.8)=6, then 0 and 7.
            int iLeft = JavaMath.Round((_mCurrentViewport.Left - AXIS_X_MIN) / step_x);
            int iRight = JavaMath.Round((_mCurrentViewport.Right - AXIS_X_MIN) / step_x);
            iLeft = iLeft > 0 ? iLeft - 1 : iLeft;
            iRight = iRight < _items.Length ? iRight + 1 : iRight;
            int numX = iRight - iLeft;

            if (_axisXLinesBuffer.Length < (numX + 1) * 4)
            {
                _axisXLinesBuffer = new float[(numX + 1) * 4];
            }

            float x, y;
            float drawX, drawY;
            float scale = _mContentRect.Width() / _mCurrentViewport.Width();

            // One vertical grid line at the left boundary of each drawn slot, plus a closing line
            // at the right boundary of the last slot, for numX+1 lines.
            for (int i = 0; i < numX; i++)
            {
                x = AXIS_X_MIN + (iLeft + i) * step_x;

                _axisXLinesBuffer[i * 4] = GetDrawX(x);
                _axisXLinesBuffer[i * 4 + 1] = _mContentRect.Top;
                _axisXLinesBuffer[i * 4 + 2] = GetDrawX(x);
                _axisXLinesBuffer[i * 4 + 3] = _mContentRect.Bottom;

                if (i == numX - 1)
                {
                    _axisXLinesBuffer[(i + 1) * 4] = GetDrawX(x + step_x);
                    _axisXLinesBuffer[(i + 1) * 4 + 1] = _mContentRect.Top;
                    _axisXLinesBuffer[(i + 1) * 4 + 2] = GetDrawX(x + step_x);
                    _axisXLinesBuffer[(i + 1) * 4 + 3] = _mContentRect.Bottom;
                }
            }
            canvas.DrawLines(_axisXLinesBuffer, 0, (numX + 1) * 4, _gridPaint);


            if (_axisYLinesBuffer.Length < (_gridNumY + 1) * 4)
            {
                _axisYLinesBuffer = new float[(_gridNumY + 1) * 4];
            }
            // _gridNumY bands of equal height give _gridNumY+1 horizontal lines; with 4, they fall
            // at -1, -0.5, 0, 0.5 and 1.
            float step_y = 2f / _gridNumY;

            for (int i = 0; i < _gridNumY; i++)
            {
                y = AXIS_Y_MIN + i * step_y;
                drawY = GetDrawY(y);

                // The bottom line is raised by _gridThickness pixels, so its stroke sits inside
                // the clip at the content bottom instead of being cut in half.
                if (i == 0)
                {
                    _axisYLinesBuffer[i * 4] = _mContentRect.Left;
                    _axisYLinesBuffer[i * 4 + 1] = drawY - _gridThickness;
                    _axisYLinesBuffer[i * 4 + 2] = _mContentRect.Right;
                    _axisYLinesBuffer[i * 4 + 3] = drawY - _gridThickness;
                }
                else
                {
                    _axisYLinesBuffer[i * 4] = _mContentRect.Left;
                    _axisYLinesBuffer[i * 4 + 1] = drawY;
                    _axisYLinesBuffer[i * 4 + 2] = _mContentRect.Right;
                    _axisYLinesBuffer[i * 4 + 3] = drawY;
                }

                if (i == _gridNumY - 1)
                {
                    _axisYLinesBuffer[(i + 1) * 4] = _mContentRect.Left;
                    _axisYLinesBuffer[(i + 1) * 4 + 1] = GetDrawY(y + step_y);
                    _axisYLinesBuffer[(i + 1) * 4 + 2] = _mContentRect.Right;
                    _axisYLinesBuffer[(i + 1) * 4 + 3] = GetDrawY(y + step_y);
                }
            }
            canvas.DrawLines(_axisYLinesBuffer, 0, (_gridNumY + 1) * 4, _gridPaint);

            // Draw data series
            for (int i = 0; i < numX; i++)
            {
                x = AXIS_X_MIN + (iLeft + i) * step_x;
                // Value 0 maps to -1 and 1 to +1; for example, 0.25 gives -0.5, a quarter of the
                // height up from the bottom when the viewport covers the full y range.
                y = AXIS_Y_MIN + _items[iLeft + i].Value * 2;

                // Points sit at the centre of their slot, not at its left boundary.
                drawX = GetDrawX(x + 0.5f * step_x);
                drawY = GetDrawY(y);

                canvas.DrawCircle(drawX, drawY, _dataRadius, _dataPaint);
            }


            // DrawLines takes separate segments, so each interior point is written twice, as the
            // end of one segment and the start of the next. Three points p0, p1 and p2 become
            // p0-p1 and p1-p2, which is (numX-1)*4 floats.
            if (numX > 1)
            {
                if (_seriesLinesBuffer.Length < (numX - 1) * 4)
                {
                    _seriesLinesBuffer = new float[(numX - 1) * 4];
                }

                for (int i = 0; (i < numX) && (numX > 1) ; i++)
                {
                    x = AXIS_X_MIN + (iLeft + i) * step_x;
                    y = AXIS_Y_MIN + _items[iLeft + i].Value * 2;

                    drawX = GetDrawX(x + 0.5f * step_x);
                    drawY = GetDrawY(y);

                    if (i == 0)
                    {
                        _seriesLinesBuffer[i * 4] = drawX;
                        _seriesLinesBuffer[i * 4 + 1] = drawY;
                    }
                    else if (i == numX - 1)
                    {
                        _seriesLinesBuffer[(i - 1) * 4 + 2] = drawX;
                        _seriesLinesBuffer[(i - 1) * 4 + 3] = drawY;
                    }
                    else
                    {
                        _seriesLinesBuffer[(i - 1) * 4 + 2] = drawX;
                        _seriesLinesBuffer[(i - 1) * 4 + 3] = drawY;
                        _seriesLinesBuffer[i * 4] = drawX;
                        _seriesLinesBuffer[i * 4 + 1] = drawY;
                    }
                }

                canvas.DrawLines(_seriesLinesBuffer, 0, (numX - 1) * 4, _dataLinePaint);
            }

            // Draw flag labels
            scale = _mContentRect.Width() / _mCurrentViewport.Width();
            for (int i = 0; i < numX; i++)
            {
                x = AXIS_X_MIN + (iLeft + i) * step_x;
                y = AXIS_Y_MIN + _items[iLeft + i].Value * 2;

                drawX = GetDrawX(x + 0.5f * step_x);
                drawY = GetDrawY(y);

                // Flag is read for every drawn item. The bitmap is drawn only when it is narrower
                // than one slot in pixels, with its bottom edge at the point's height.
                if (_items[iLeft + i].Flag.Width < step_x * scale)
                {
                    canvas.DrawBitmap(_items[iLeft + i].Flag, drawX - ZOOM_AMOUNT * _items[iLeft + i].Flag.Width,
                            drawY - (_items[iLeft + i].Flag.Height), _bitmapPaint);
                }
                // The value text is right-aligned so that it ends at the point's x, with its
                // baseline lifted from near the flag's vertical middle by the label descent.
                if (_items[iLeft + i].TextValueSize < step_x * scale)
                {
                    _labelTextPaint.TextAlign = Paint.Align.Right;
                    canvas.DrawText(_items[iLeft + i].TextValue, drawX,
                           drawY - (_items[iLeft + i].Flag.Height / 2) + _labelBaseline,
                            _labelTextPaint);
                }
                // The time text is centred under the point, one label height below it.
                if (_items[iLeft + i].TextTimeSize < step_x * scale)
                {
                    _labelTextPaint.TextAlign = Paint.Align.Center;
                    canvas.DrawText(_items[iLeft + i].TextTime, drawX,
                            drawY + _labelHeight,
                            _labelTextPaint);
                }
            }
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            // Use both detectors, each can handle separate parts of events
            bool retVal = _scaleGestureDetector.OnTouchEvent(e);
            // Both detectors always see the event: the scale result is taken first, and the
            // gesture detector sits on the left of the OR so it is not skipped. The base class
            // handles the event only when neither one consumed it.
            retVal = _gestureDetector.OnTouchEvent(e) || retVal;
            return retVal || base.OnTouchEvent(e);
        }

        protected override IParcelable OnSaveInstanceState()
        {
            IParcelable superState = base.OnSaveInstanceState();
            // The live viewport object is stored; its four floats are written when the state is
            // parcelled.
            SavedState state = new SavedState(superState)
            {
                Viewport = _mCurrentViewport
            };
            return state;
        }

        protected override void OnRestoreInstanceState(IParcelable state)
        {
            // State of another type is passed to the base class unchanged.
            if (!(state is SavedState))
            {
                base.OnRestoreInstanceState(state);
                return;
            }

            SavedState savedState = (SavedState)state;
            base.OnRestoreInstanceState(savedState.SuperState);
            // The restored viewport is assigned as is, without constraint or invalidation.
            _mCurrentViewport = savedState.Viewport;
        }

        /// <summary>
        /// Check if point in content area
        /// </summary>
        private bool HitTest(float x, float y, PointF dest)
        {
            // A point outside the content area gives false and leaves dest untouched; coordinates
            // are truncated to ints for the test.
            if (!_mContentRect.Contains((int)x, (int)y))
            {
                return false;
            }

            // This is the inverse of GetDrawX and GetDrawY. Example: full viewport with content
            // 1000 px wide starting at 0, x 250 maps to -1 + 2*0.25 = -0.5; the content bottom
            // maps to Top.
            dest.Set(
                    _mCurrentViewport.Left
                            + _mCurrentViewport.Width()
                            * (x - _mContentRect.Left) / _mContentRect.Width(),
                    _mCurrentViewport.Top + _mCurrentViewport.Height()
                            * (y - _mContentRect.Bottom) / -_mContentRect.Height());
            return true;
        }

        /// <summary>
        /// Clips each edge to the axis range rather than shifting the rectangle, so an overhanging
        /// viewport gets narrower. Left -0.2 and Right 1.3 become -0.2 and 1. NextUp keeps the
        /// width and height above zero for the divisions in the mapping methods.
        /// </summary>
        private void ConstrainViewport()
        {
            _mCurrentViewport.Left = JavaMath.Max(AXIS_X_MIN, _mCurrentViewport.Left);
            _mCurrentViewport.Top = JavaMath.Max(AXIS_Y_MIN, _mCurrentViewport.Top);
            _mCurrentViewport.Bottom = JavaMath.Max(JavaMath.NextUp(_mCurrentViewport.Top),
                    JavaMath.Min(AXIS_Y_MAX, _mCurrentViewport.Bottom));
            _mCurrentViewport.Right = JavaMath.Max(JavaMath.NextUp(_mCurrentViewport.Left),
                    JavaMath.Min(AXIS_X_MAX, _mCurrentViewport.Right));
        }

        /// <summary>
        /// Clears the active flags and lets all four edge glows relax; OnDown calls this at the
        /// start of each gesture.
        /// </summary>
        private void ReleaseEdgeEffects()
        {
            _edgeEffectLeftActive
                 = _edgeEffectTopActive
                 = _edgeEffectRightActive
                 = _edgeEffectBottomActive
                 = false;
            _edgeEffectLeft.OnRelease();
            _edgeEffectTop.OnRelease();
            _edgeEffectRight.OnRelease();
            _edgeEffectBottom.OnRelease();
        }

        /// <summary>
        /// Pixel size of the whole axis range at the current zoom; with content 1000 px wide and a
        /// viewport 0.5 wide, the surface is 4000 px wide.
        /// </summary>
        private void ComputeScrollSurfaceSize(Point point)
        {
            point.Set(
                    (int)(_mContentRect.Width() * (AXIS_X_MAX - AXIS_X_MIN) / _mCurrentViewport.Width()),
                    (int)(_mContentRect.Height() * (AXIS_Y_MAX - AXIS_Y_MIN) / _mCurrentViewport.Height()));
        }

        /// <summary>
        /// Here y is the viewport's upper edge, which is its Bottom in this RectF, and x is its
        /// Left. The size is kept and only the position moves.
        /// </summary>
        private void SetViewportBottomLeft(float x, float y)
        {
            /*
             * Constrains within the scroll range. The scroll range is simply the viewport extremes (AXIS_X_MAX, etc.)
             * minus the viewport size. For example, if the extrema were 0 and 10, and the viewport size was 2, the
             * scroll range would be 0 to 8.
             */

            float curWidth = _mCurrentViewport.Width();
            float curHeight = _mCurrentViewport.Height();
            x = JavaMath.Max(AXIS_X_MIN, JavaMath.Min(x, AXIS_X_MAX - curWidth));
            y = JavaMath.Max(AXIS_Y_MIN + curHeight, JavaMath.Min(y, AXIS_Y_MAX));

            _mCurrentViewport.Set(x, y - curHeight, x + curWidth, y);
            ViewCompat.PostInvalidateOnAnimation(this);
        }

        /// <summary>
        /// The RectF is stored itself rather than copied and clamped in place, so later zooms and
        /// pans change the caller's object.
        /// </summary>
        public void SetCurrentViewport(RectF viewport)
        {
            _mCurrentViewport = viewport;
            ConstrainViewport();
            ViewCompat.PostInvalidateOnAnimation(this);
        }

        /// <summary>
        /// Linear map from chart x to pixels: the viewport's Left goes to the content's left edge
        /// and its Right to the right edge.
        /// </summary>
        private float GetDrawX(float x)
        {
            return _mContentRect.Left + _mContentRect.Width()
                 * (x - _mCurrentViewport.Left) / _mCurrentViewport.Width();
        }

        /// <summary>
        /// Chart y grows upward: the viewport's Top goes to the content bottom and Top plus Height
        /// to the content top.
        /// </summary>
        private float GetDrawY(float y)
        {
            return _mContentRect.Bottom - _mContentRect.Height()
                 * (y - _mCurrentViewport.Top) / _mCurrentViewport.Height();
        }

        /// <summary>
        /// Offset from a run's first centre to its visible left edge: minus half a slot, plus
        /// shiftMin when that edge would sit at or before the viewport's left. Example: centre
        /// -0.95, viewport from -0.95 with shiftMin 0.05 gives an offset of 0.
        /// </summary>
        private static float GetLeftShift(float xLast, float minX, float stepX, float shiftMin)
        {
            return ((xLast - (stepX / 2) > AXIS_X_MIN + minX * stepX) ? 0 : shiftMin) - stepX / 2;
        }

        /// <summary>
        /// Offset from an item centre to its visible right edge: half a slot, plus the negative
        /// shiftMax when the slot reaches the viewport's right edge.
        /// </summary>
        private float GetRightShift(float x, float maxX, float stepX, float shiftMax)
        {
            return ((x + stepX / 2 < AXIS_X_MIN + maxX * stepX) ? 0 : shiftMax) + stepX / 2;
        }

        /// <summary>
        /// The scale listener, used for handling multi-finger scale gestures.
        /// </summary>
        private class MyScaleGestureListener : ScaleGestureDetector.SimpleOnScaleGestureListener
        {
            /// <summary>
            /// Reused output of HitTest: the chart point under the pinch focus.
            /// </summary>
            private PointF _viewportFocus = new PointF();
            private float _lastSpanX;
            private float _lastSpanY;
            private DynamicsView _view;

            public MyScaleGestureListener(DynamicsView view)
            {
                _view = view;
            }

            /// <summary>
            /// Seeds the spans so that the first OnScale compares against the gesture's starting
            /// spread.
            /// </summary>
            public override bool OnScaleBegin(ScaleGestureDetector detector)
            {
                _lastSpanX = detector.CurrentSpanX;
                _lastSpanY = detector.CurrentSpanY;
                return true;
            }

            public override bool OnScale(ScaleGestureDetector detector)
            {
                float spanX = detector.CurrentSpanX, spanY = detector.CurrentSpanY;

                // Width scales by the inverse of the span change, so spreading the fingers zooms
                // in. A span going from 200 to 250 turns a width of 0.5 into 0.4. The height stays
                // the same, so zoom is horizontal only.
                float newWidth = _lastSpanX / spanX * _view._mCurrentViewport.Width();
                float newHeight = _view._mCurrentViewport.Height();

                // Width of the initial window. With 20 items and itemsMax 5 it is 0.5, which
                // allows widths from 0.15 to 2.5 before ConstrainViewport caps them at the axis
                // range.
                float minWidth = (float)_view._itemsMax / _view._items.Length * 2;

                if (newWidth < SCALE_MIN_X * minWidth)
                {
                    newWidth = SCALE_MIN_X * minWidth;
                }
                else if (newWidth > SCALE_MAX_X * minWidth)
                {
                    newWidth = SCALE_MAX_X * minWidth;
                }

                // A focus in the header rows or the padding is moved to the nearest point of the
                // content rectangle, so HitTest always finds the chart point under it.
                float focusX = JavaMath.Max(_view._mContentRect.Left, JavaMath.Min(detector.FocusX, _view._mContentRect.Right - 1));
                float focusY = JavaMath.Max(_view._mContentRect.Top, JavaMath.Min(detector.FocusY, _view._mContentRect.Bottom - 1));
                _view.HitTest(focusX, focusY, _viewportFocus);

                // Places the viewport so that the chart point under the focus stays under it at
                // the new size. Set receives zeros for Right and Bottom, which are then derived
                // from Left and Top.
                _view._mCurrentViewport.Set(
                        _viewportFocus.X - newWidth * (focusX - _view._mContentRect.Left) / _view._mContentRect.Width(),
                        _viewportFocus.Y - newHeight * (_view._mContentRect.Bottom - focusY) / _view._mContentRect.Height(),
                        0,
                        0);
                _view._mCurrentViewport.Right = _view._mCurrentViewport.Left + newWidth;
                _view._mCurrentViewport.Bottom = _view._mCurrentViewport.Top + newHeight;

                // Clamping can trim an edge when the zoom runs past an end of the axis.
                _view.ConstrainViewport();
                ViewCompat.PostInvalidateOnAnimation(_view);

                // Spans carry over, so each event scales by the change since the previous one
                // rather than since the gesture began.
                _lastSpanX = spanX;
                _lastSpanY = spanY;
                return true;
            }
        }

        /// <summary>
        /// Turns drag gestures into viewport pans and edge-effect pulls on the owning view.
        /// </summary>
        private class MyGestureListener : Android.Views.GestureDetector.SimpleOnGestureListener
        {
            private readonly DynamicsView _view;

            public MyGestureListener(DynamicsView view)
            {
                _view = view;
            }

            public override bool OnDown(MotionEvent e)
            {
                // Returning true claims the down event, so the view keeps receiving the rest of
                // the gesture. Any fling animation is stopped and the current viewport is
                // recorded.
                _view.ReleaseEdgeEffects();
                _view._scrollerStartViewport.Set(_view._mCurrentViewport);
                _view._scroller.ForceFinished(true);
                ViewCompat.PostInvalidateOnAnimation(_view);
                return true;
            }

            public override bool OnDoubleTap(MotionEvent e)
            {
                // Double taps are consumed with no action.
                return true;
            }

            public override bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
            {
                // Pixel distances become chart units at the current zoom. Y is negated because
                // screen y grows downward and chart y grows upward.
                float viewportOffsetX = distanceX * _view._mCurrentViewport.Width() / _view._mContentRect.Width();
                float viewportOffsetY = -distanceY * _view._mCurrentViewport.Height() / _view._mContentRect.Height();
                _view.ComputeScrollSurfaceSize(_view._surfaceSizeBuffer);
                // Pixel position the viewport's left edge would have on the scroll surface after
                // this move, before clamping; values below zero mean it would pass the left end.
                // Example: surface 4000, Left -1, offset -0.05 gives -100.
                int scrolledX = (int)(_view._surfaceSizeBuffer.X
                         * (_view._mCurrentViewport.Left + viewportOffsetX - AXIS_X_MIN)
                         / (AXIS_X_MAX - AXIS_X_MIN));
                // Measured down from the axis top, so it grows as the viewport moves toward lower
                // y.
                int scrolledY = (int)(_view._surfaceSizeBuffer.Y
                        * (AXIS_Y_MAX - _view._mCurrentViewport.Bottom - viewportOffsetY)
                        / (AXIS_Y_MAX - AXIS_Y_MIN));
                // Pulls happen only when the viewport does not already span the whole axis in that
                // direction.
                bool canScrollX = (_view._mCurrentViewport.Left > AXIS_X_MIN
                        || _view._mCurrentViewport.Right < AXIS_X_MAX);
                bool canScrollY = (_view._mCurrentViewport.Top > AXIS_Y_MIN
                        || _view._mCurrentViewport.Bottom < AXIS_Y_MAX);
                // The move is applied clamped, so at an end the viewport stops there while the
                // unclamped figures above drive the edge pulls.
                _view.SetViewportBottomLeft(
                        _view._mCurrentViewport.Left + viewportOffsetX,
                        _view._mCurrentViewport.Bottom + viewportOffsetY);

                if (canScrollX && scrolledX < 0)
                {
                    // Pull amount is the overshoot as a fraction of the content size; -100 px on
                    // 1000 px content gives -0.1.
                    _view._edgeEffectLeft.OnPull(scrolledX / (float)_view._mContentRect.Width());
                    _view._edgeEffectLeftActive = true;
                }
                if (canScrollY && scrolledY < 0)
                {
                    _view._edgeEffectTop.OnPull(scrolledY / (float)_view._mContentRect.Height());
                    _view._edgeEffectTopActive = true;
                }
                // Past the right end when the left edge would lie further than one content width
                // before the surface end; the excess is passed as a fraction of the content width.
                if (canScrollX && scrolledX > _view._surfaceSizeBuffer.X - _view._mContentRect.Width())
                {
                    _view._edgeEffectRight.OnPull((scrolledX - _view._surfaceSizeBuffer.X + _view._mContentRect.Width())
                        / (float)_view._mContentRect.Width());
                    _view._edgeEffectRightActive = true;
                }
                if (canScrollY && scrolledY > _view._surfaceSizeBuffer.Y - _view._mContentRect.Height())
                {
                    _view._edgeEffectBottom.OnPull((scrolledY - _view._surfaceSizeBuffer.Y + _view._mContentRect.Height())
                        / (float)_view._mContentRect.Height());
                    _view._edgeEffectBottomActive = true;
                }
                return true;
            }
        }

        /// <summary>
        /// Persistent state that is saved by DynamicsView.
        /// </summary>
        private class SavedState : BaseSavedState
        {
            /// <summary>
            /// Rectangle in chart coordinates, parcelled as Left, Top, Right, Bottom.
            /// </summary>
            public RectF Viewport;

            public SavedState(IParcelable state) : base(state) { }

            public SavedState(Parcel source) : base(source)
            {
                // Reads the floats in the order WriteToParcel writes them, which matches the RectF
                // constructor's left, top, right, bottom.
                Viewport = new RectF(
                    source.ReadFloat(), source.ReadFloat(),
                    source.ReadFloat(), source.ReadFloat());
            }

            public override void WriteToParcel(Parcel dest, [Android.Runtime.GeneratedEnumAttribute] ParcelableWriteFlags flags)
            {
                base.WriteToParcel(dest, flags);
                // The base state goes first, so the Parcel constructor's base call consumes it
                // before these four floats are read.
                dest.WriteFloat(Viewport.Left);
                dest.WriteFloat(Viewport.Top);
                dest.WriteFloat(Viewport.Right);
                dest.WriteFloat(Viewport.Bottom);
            }

            public override string ToString()
            {
                return $"InteractiveLineGraphView.SavedState{{{Java.Lang.JavaSystem.IdentityHashCode(this):X} viewport={Viewport}}}";
            }
        }
    }
}
