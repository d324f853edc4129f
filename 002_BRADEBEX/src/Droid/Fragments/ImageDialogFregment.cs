/*
 * Shows one image in a dialog with no title bar, inside a ScaleImageView. The image is either a
 * Bitmap or a drawable resource id. The id constructor sets Imageid, while the Bitmap constructor
 * leaves it at 0, and setImage uses that value to choose the layout. The view's exit handler
 * clears the image and dismisses the dialog.
 */
using System;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace BRADEBEX.Droid.Fragments
{
    public class ImageDialogFregment : DialogFragment
    {
        int Imageid;
        Bitmap Image;
        Activity currentActivity;
        SampleScaleImage.ScaleImageView ivImage;

        public ImageDialogFregment(Bitmap image, Activity activity)
        {
            Image = image;
            currentActivity = activity;
        }

        public ImageDialogFregment(int image, Activity activity)
        {
            Imageid = image;
            currentActivity = activity;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
              Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.dlg_imageview, container, false);

            // The no-title request has to come before the dialog's content is set, which is why it
            // runs here in OnCreateView.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);

            ivImage = view.FindViewById<SampleScaleImage.ScaleImageView>(Resource.Id.ivImageDisplay);
            ivImage.Clickable = true;
            ivImage.exit = new EventHandler(exit);

            setImage(view);

            return view;
        }

        public void exit(object sender,object e)
        {
            // Clearing the drawable first drops the view's hold on the image before the dialog is
            // dismissed.
            ivImage.SetImageDrawable(null);
            Dismiss();
        }

        void IvImage_Click(object sender, EventArgs e)
        {
            ivImage.SetImageDrawable(null);
            Dismiss();
        }

        public void setImage(View view)
        {
            try
            {
                currentActivity.RunOnUiThread(() => ivImage.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent));

                // An Imageid of 0 means the Bitmap constructor was used.
                if (Imageid == 0)
                {
                    DisplayMetrics metrics = Resources.DisplayMetrics;
                    // The bitmap is scaled to a square whose side is 70 percent of the screen
                    // height, ignoring its own aspect ratio; a 1920 px tall screen gives 1344 px
                    // per side. Zoom is then turned off.
                    int side = (int)Math.Round(metrics.HeightPixels * 0.7);
                    currentActivity.RunOnUiThread(() => ivImage.SetImageBitmap(Bitmap.CreateScaledBitmap(Image, side, side, false)));
                    currentActivity.RunOnUiThread(() => ivImage.ZoomAble = false);
                }
                else
                {
                    DisplayMetrics metrics = Resources.DisplayMetrics;
                    // Resource images get a box 90 percent of the screen width and a fixed 800 px
                    // high; a 1080 px wide screen gives 972 px. The image is padded by 8 px and
                    // fitted into the box.
                    int width = (int)Math.Round(metrics.WidthPixels * 0.9);

                    currentActivity.RunOnUiThread(() => ivImage.LayoutParameters = new LinearLayout.LayoutParams(width, 800));
                    currentActivity.RunOnUiThread(() =>
                    {
                        ivImage.SetImageResource(Imageid);
                        ivImage.SetPadding(8, 8, 8, 8);
                        ivImage.FitImage();
                    });
                }
            }
            catch (Exception ex)
            {
                // A failure is logged under the "Display Image" tag and the dialog is closed.
                Log.Error("Display Image", ex.Message);
                Dismiss();
            }
        }
    }
}
