/*
 * Binds a list of cPaymentMethodList items to rows of the rowPaymentType layout for an Android
 * list view, showing each item's DisplayName and an icon looked up by name. A row is inflated only
 * when Android passes no convertView to reuse.
 */
using System.Collections.Generic;

using Android.App;
using Android.Widget;
using Android.OS;
using BRADEBEX.Droid.Activities;
using BRADEBEX.Droid.Model;
using BRADEBEX.Droid;

namespace BRADEBEX.Droid.Adapter
{
    public class ContactsAdapter : BaseAdapter<cPaymentMethodList>
    {
        private List<cPaymentMethodList> items;
        private Activity context;

        public ContactsAdapter(Activity context, List<cPaymentMethodList> items)
        {
            this.context = context;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override cPaymentMethodList this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
        {
            var item = items[position];
            var view = convertView;

            if (view == null)
                view = context.LayoutInflater.Inflate(Resource.Layout.rowPaymentType, null);
            view.FindViewById<TextView>(Resource.Id.txtName).Text = item.DisplayName;
            // Resolves the drawable id by reflecting on Resource.Drawable with PhotoId as the
            // field name. If PhotoId matches no field, GetField returns null and GetValue then
            // throws.
            int idIcon = (int)typeof(BRADEBEX.Droid.Resource.Drawable).GetField(item.PhotoId).GetValue(null);
            view.FindViewById<ImageView>(Resource.Id.imgPhoto).SetImageResource(idIcon);
            return view;
        }
    }
}
