/*
 * Renders the PDF file named by a PdfView's Uri into one bitmap per page and crops each bitmap by
 * the view's CropBounds. The pages are shown as image views in a ZoomLayout, inside a vertical or
 * horizontal scroll view. OnElementChanged creates the native LinearLayout, moves the UriChanged
 * subscription to the new element and builds the pages at once; each later Uri change rebuilds the
 * whole page list. Page pixel sizes are the PDF size in points times ScaleImageToDisplay, and crop
 * margins are scaled by the same factor.
 */
using Android.Content;
using Android.Graphics.Pdf;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using Android.Graphics;
using Java.IO;
using BralaNo.Droid.UI.Controls;
using BralaNo.Droid.UI.Renderers;
using BralaNo.UI.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(PdfView), typeof(PdfViewBitmapRenderer))]

namespace BralaNo.Droid.UI.Renderers
{
    public class PdfViewBitmapRenderer : ViewRenderer<PdfView, LinearLayout>
    {
        /// <summary>
        /// The element whose UriChanged handler this renderer holds; Dispose unsubscribes through
        /// this field.
        /// </summary>
        private PdfView _pdfView;

        public PdfViewBitmapRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<PdfView> e)
        {
            base.OnElementChanged(e);

            // Nothing to show without an element. On a swap the old element's handler is
            // removed below and the new element's pages are shown.
            if (this.Element == null)
            {
                return;
            }

            if (this.Control == null)
            {
                this.SetNativeControl(new LinearLayout(this.Context));
            }

            if (e.OldElement != null)
            {
                e.OldElement.UriChanged -= OnUriChanged;
            }

            if (e.NewElement != null)
            {
                _pdfView = e.NewElement;
                _pdfView.UriChanged += OnUriChanged;
                // Calls the handler directly, so the current Uri is shown without waiting for an
                // event.
                OnUriChanged(this, EventArgs.Empty);
            }
            
            Control.Orientation = Orientation.Vertical;
            Control.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
        }

        protected override void Dispose(bool disposing)
        {
            // The element may outlive this renderer, so its handler must not keep the renderer
            // and its page bitmaps alive.
            if (disposing && _pdfView != null)
            {
                _pdfView.UriChanged -= OnUriChanged;
            }
            base.Dispose(disposing);
        }

        private void OnUriChanged(object sender, EventArgs e)
        {
            if (_pdfView == null)
            {
                return;
            }

            string uri = _pdfView.Uri;
            // A null Uri keeps any pages already shown.
            if (uri == null)
            {
                return;
            }
            // Old page views are removed before the new layout is added, so only one document is
            // shown at a time.
            Control.RemoveAllViews();
            Control.AddView(CreatePdfLayout(uri));
        }

        /// <summary>
        /// PDF pages are measured in points, 72 per inch, and DensityDpi / 72 converts points to
        /// pixels using integer division. So 480 dpi gives 6 and 120 dpi gives 1, and a
        /// 612x792-point page becomes 3672x4752 pixels at 480 dpi.
        /// </summary>
        int ScaleImageToDisplay
        {
            get => (int)Resources.DisplayMetrics.DensityDpi / 72;
        }

        private ViewGroup CreatePdfLayout(string pdfFileName)
        {
            var cropBounds = _pdfView.CropBounds;
            // The scroll direction follows IsHorizontal, matching the orientation of the page
            // strip below.
            ViewGroup layout = !_pdfView.IsHorizontal ? new Android.Widget.ScrollView(Context) : new HorizontalScrollView(Context);
          
            layout.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

            LinearLayout pdfLayout = new LinearLayout(Context) { LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent) };
            pdfLayout.Orientation = _pdfView.IsHorizontal ? Orientation.Horizontal : Orientation.Vertical;
            pdfLayout.SetPadding(0, 0, 0, 0);

            List<Bitmap> bitmaps = PdfToBitmaps(pdfFileName);
            bitmaps = CropBitmaps(bitmaps, cropBounds);

            foreach (Bitmap bitmap in bitmaps)
            {
                // Inflated from the app's ImageView layout without a parent, so each page gets a
                // new view with that resource's settings.
                var img = (ImageView)LayoutInflater.From(Context).Inflate(Resource.Layout.ImageView, null, false);
                img.SetImageBitmap(bitmap);
                pdfLayout.AddView(img);
            }

            // ZoomLayout acts only on its first child, so the whole page strip goes in as that one
            // child.
            var zoomLayout = new ZoomLayout(Context);
            zoomLayout.AddView(pdfLayout);
            layout.AddView(zoomLayout);

            return layout;
        }

        List<Bitmap> PdfToBitmaps(string pdfFileName)
        {
            // The file is opened before the try, so if the open throws there is nothing to close.
            var fileDescriptor = ParcelFileDescriptor.Open(new File(pdfFileName), ParcelFileMode.ReadOnly);
            PdfRenderer renderer = null;
            try
            {
                renderer = new PdfRenderer(fileDescriptor);

                var bitmaps = new List<Bitmap>();
                for (var i = 0; i < renderer.PageCount; i++)
                {
                    var page = renderer.OpenPage(i);
                    try
                    {
                        var destWidth = page.Width * ScaleImageToDisplay;
                        var destHeight = page.Height * ScaleImageToDisplay;
                        // Argb8888 uses 4 bytes per pixel, so the 3672x4752 page above takes about
                        // 70 MB, and every page's bitmap is kept in the list.
                        var bitmap = Bitmap.CreateBitmap(destWidth, destHeight, Bitmap.Config.Argb8888);
                        // A null clip and a null transform render the whole page scaled to fill
                        // the bitmap.
                        page.Render(bitmap, null, null, PdfRenderMode.ForDisplay);
                        bitmaps.Add(bitmap);
                    }
                    finally
                    {
                        // PdfRenderer allows one open page at a time, so each page is closed before
                        // the next OpenPage, also when rendering it fails.
                        page.Close();
                    }
                }

                return bitmaps;
            }
            finally
            {
                // The renderer owns the descriptor and closes it with itself; a descriptor that
                // no renderer took, as for a file that is not a PDF, is closed here.
                if (renderer != null) { renderer.Close(); } else { fileDescriptor.Close(); }
            }
        }

        List<Bitmap> CropBitmaps(List<Bitmap> bitmaps, CropBounds bounds)
        {
            List<Bitmap> result = new List<Bitmap>();

            foreach (var bitmap in bitmaps)
            {
                // Each bound is truncated to an int before scaling, so Left 10.7 at factor 6 gives
                // 60 pixels. With Right also 10.7, a 3672-pixel page becomes 3672 - 60 - 60 = 3552
                // pixels wide. The same crop applies to every page.
                int leftCrop = (int)(bounds.Left) * ScaleImageToDisplay;
                int rightCrop = (int)(bounds.Right) * ScaleImageToDisplay;
                int topCrop = (int)(bounds.Top) * ScaleImageToDisplay;
                int bottomCrop = (int)(bounds.Bottom) * ScaleImageToDisplay;
                int newWidth = bitmap.Width - leftCrop - rightCrop;
                int newHeight = bitmap.Height - topCrop - bottomCrop;

                // Copies the subregion that starts at the left and top crop and is newWidth by
                // newHeight in size.
                var croppedBitmap = Bitmap.CreateBitmap(bitmap, leftCrop, topCrop, newWidth, newHeight);
                // The full page is not shown, so its pixels are freed now, not at a later GC.
                // CreateBitmap may hand back the source itself, which must stay.
                if (croppedBitmap != bitmap) { bitmap.Recycle(); }

                result.Add(croppedBitmap);
            }

            return result;
        }
    }
}
