/*
 * Abstract RecyclerView adapter base that lets subclasses raise click and long-click events to
 * their subscribers through OnClick and OnLongClick; ItemCount returns zero unless a subclass
 * overrides it.
 */
using System;
using Android.Support.V7.Widget;

namespace BRADEBEX.Droid
{
	public abstract class BaseRecycleViewAdapter : RecyclerView.Adapter
	{
		public event EventHandler<RecyclerClickEventArgs> ItemClick;
		public event EventHandler<RecyclerClickEventArgs> ItemLongClick;

		public override int ItemCount
		{
			get
			{
				return 0;
			}
		}

		protected void OnClick(RecyclerClickEventArgs args)
		{
			ItemClick?.Invoke(this, args);
		}

		protected void OnLongClick(RecyclerClickEventArgs args)
		{
			ItemLongClick?.Invoke(this, args);
		}

		public BaseRecycleViewAdapter()
		{
		}
	}
}
