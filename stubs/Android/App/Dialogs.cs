// Stand-in for android.app.Dialog, AlertDialog and ProgressDialog: a shown dialog is recorded on the device, which
// shows it on the screen, presses its buttons and cancels it with the back key. Shown and dismissed on the UI thread.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    [Register("android/app/Dialog", DoNotGenerateAcw = true)]
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        internal readonly Host.Device device = Host.Device.Current;
        internal Activity Owner;
        internal string title, message;
        internal bool cancelable = true;
        internal readonly List<Tuple<int, string, EventHandler<DialogClickEventArgs>>> Buttons = new List<Tuple<int, string, EventHandler<DialogClickEventArgs>>>();
        internal string[] Items = new string[0];
        internal EventHandler<DialogClickEventArgs> itemHandler;
        internal Action cancelledByUser;
        readonly Context context;
        IDialogInterfaceOnCancelListener cancelListener;
        Window window;

        public Dialog(Context context)
        {
            this.context = context;
            Owner = context as Activity ?? device.CurrentActivity;
        }

        protected Dialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Window Window => window ?? (window = new Window(context));
        public bool IsShowing { get; private set; }

        public event EventHandler CancelEvent;

        void OnUi(Action action)
        {
            if (device.IsUiThread) action();
            else device.Post(action);
        }

        public virtual void Show() => OnUi(() => { IsShowing = true; device.ShowDialog(this); });
        public virtual void Hide() => OnUi(() => { IsShowing = false; device.HideDialog(this); });

        /// <summary>
        /// Dismiss only hides the dialog in this stub, whereas Android's dismiss removes the
        /// dialog's window and hide keeps it for reuse.
        /// </summary>
        public virtual void Dismiss() => Hide();

        public virtual void Cancel() => OnUi(() =>
        {
            CancelEvent?.Invoke(this, EventArgs.Empty);
            cancelListener?.OnCancel(this);
            if (cancelledByUser != null) cancelledByUser();
            else Dismiss();
        });

        public void SetCancelable(bool flag) => cancelable = flag;
        /// <summary>
        /// The argument is ignored here, while Android uses it to cancel the dialog on a touch
        /// outside it.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel) { }
        public void SetOnCancelListener(IDialogInterfaceOnCancelListener listener) => cancelListener = listener;
        public void SetTitle(int titleId) => title = context.GetString(titleId);
        public void SetTitle(string title) => this.title = title;

        public void SetContentView(View view)
        {
            Window.Decor.RemoveAllViews();
            Window.Decor.AddView(view);
        }

        public View FindViewById(int id) => Window.Decor.FindViewById(id);

        /// <summary>A button's (which &lt; 0) or a list item's (which &gt;= 0) handler runs, then the dialog closes.</summary>
        internal void Press(int which)
        {
            var handler = which >= 0 ? itemHandler : Buttons.Find(b => b.Item1 == which)?.Item3;
            handler?.Invoke(this, new DialogClickEventArgs(which));
            Dismiss();
        }
    }

    [Register("android/app/AlertDialog", DoNotGenerateAcw = true)]
    public class AlertDialog : Dialog
    {
        protected AlertDialog(Context context) : base(context) { }
        protected AlertDialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/app/ProgressDialog", DoNotGenerateAcw = true)]
    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
        protected ProgressDialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public bool Indeterminate { get; set; }
        public void SetMessage(string message) => this.message = message;
    }
}
