// Stand-in for the fragment manager's machinery shared by android.app and the V4 support library: transactions run
// on the UI thread after the committing code returns, views go into their containers, the back stack reverses them.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;

namespace Android.Host
{
    internal interface IHostedFragment
    {
        FragmentState State { get; }
        void Create();
        View CreateView(LayoutInflater inflater, ViewGroup container);
        void DestroyView();
        void Attached();
        void Detached();
    }

    internal sealed class FragmentState
    {
        public Activity Activity;
        public bool Added, Hidden, Created;
        public View View;
        public string Tag;
        public int Container;

        public bool IsVisible => Added && !Hidden && View != null && View.Attached && View.Visibility == ViewStates.Visible;
    }

    internal sealed class FragmentEngine
    {
        public enum Kind { Add, Remove, Hide, Show, Replace }

        public sealed class Op
        {
            public Kind Kind;
            public int Container;
            public IHostedFragment Fragment;
            public string Tag;
            public List<IHostedFragment> Replaced = new List<IHostedFragment>();
        }

        readonly Activity activity;
        readonly List<IHostedFragment> added = new List<IHostedFragment>();
        readonly List<List<Op>> backStack = new List<List<Op>>();
        readonly List<Tuple<List<Op>, bool>> pending = new List<Tuple<List<Op>, bool>>();

        public FragmentEngine(Activity activity) { this.activity = activity; }

        public int BackStackCount { get { lock (backStack) return backStack.Count; } }

        public IHostedFragment FindByTag(string tag) { lock (added) return added.LastOrDefault(f => f.State.Tag == tag); }

        public int Commit(List<Op> ops, bool addToBackStack)
        {
            lock (pending) pending.Add(Tuple.Create(ops, addToBackStack));
            activity.device.Post(ExecPending);
            // The id returned is the back stack size when Commit is called, before any queued
            // transaction runs, so two commits queued together both get the same number; Android
            // gives each back stack entry its own index.
            return addToBackStack ? BackStackCount : -1;
        }

        public void ExecPending()
        {
            while (true)
            {
                Tuple<List<Op>, bool> next;
                lock (pending)
                {
                    if (pending.Count == 0) return;
                    next = pending[0];
                    pending.RemoveAt(0);
                }
                foreach (var op in next.Item1) Apply(op);
                if (next.Item2) lock (backStack) backStack.Add(next.Item1);
            }
        }

        public void Pop() => activity.device.Post(() => PopNow());

        public bool PopNow()
        {
            ExecPending();
            List<Op> ops;
            lock (backStack)
            {
                if (backStack.Count == 0) return false;
                ops = backStack[backStack.Count - 1];
                backStack.RemoveAt(backStack.Count - 1);
            }
            for (int i = ops.Count - 1; i >= 0; i--) Reverse(ops[i]);
            return true;
        }

        /// <summary>A dialog fragment's dismiss: pops back to before the entry that added it, else removes it.</summary>
        public void Dismiss(IHostedFragment fragment) => activity.device.Post(() =>
        {
            ExecPending();
            int entry;
            lock (backStack) entry = backStack.FindLastIndex(ops => ops.Any(o => o.Kind == Kind.Add && o.Fragment == fragment));
            if (entry >= 0) while (BackStackCount > entry) PopNow();
            else if (fragment.State.Added) Detach(fragment);
        });

        void Apply(Op op)
        {
            switch (op.Kind)
            {
                case Kind.Add: Attach(op.Fragment, op.Container, op.Tag); break;
                case Kind.Remove: Detach(op.Fragment); break;
                case Kind.Hide: SetHidden(op.Fragment, true); break;
                case Kind.Show: SetHidden(op.Fragment, false); break;
                case Kind.Replace:
                    lock (added) op.Replaced = added.Where(f => f.State.Container == op.Container && f != op.Fragment).ToList();
                    foreach (var f in op.Replaced) Detach(f);
                    Attach(op.Fragment, op.Container, op.Tag);
                    break;
            }
        }

        void Reverse(Op op)
        {
            switch (op.Kind)
            {
                case Kind.Add: Detach(op.Fragment); break;
                case Kind.Remove: Attach(op.Fragment, op.Fragment.State.Container, op.Fragment.State.Tag); break;
                case Kind.Hide: SetHidden(op.Fragment, false); break;
                case Kind.Show: SetHidden(op.Fragment, true); break;
                case Kind.Replace:
                    Detach(op.Fragment);
                    foreach (var f in op.Replaced) Attach(f, f.State.Container, f.State.Tag);
                    break;
            }
        }

        void Attach(IHostedFragment f, int container, string tag)
        {
            var s = f.State;
            if (s.Added) return;
            s.Activity = activity;
            s.Container = container;
            s.Tag = tag ?? s.Tag;
            s.Added = true;
            s.Hidden = false;
            lock (added) added.Add(f);
            // Created is never cleared, so Create runs only on a fragment's first attach; Android
            // calls onCreate again when a removed, destroyed fragment is added back.
            if (!s.Created) { s.Created = true; f.Create(); }
            // A missing container throws InvalidOperationException here; Android throws
            // IllegalArgumentException for a view id it cannot find.
            var parent = container == 0 ? null : activity.FindViewById<ViewGroup>(container)
                ?? throw new InvalidOperationException($"no view {activity.device.Res.Table.Name("Id", container)} to hold a fragment");
            s.View = f.CreateView(activity.LayoutInflater, parent);
            if (s.View != null && parent != null) parent.AddView(s.View);
            f.Attached();
        }

        void Detach(IHostedFragment f)
        {
            var s = f.State;
            if (!s.Added) return;
            lock (added) added.Remove(f);
            s.Added = false;
            s.View?.parent?.RemoveView(s.View);
            if (s.View != null) f.DestroyView();
            s.View = null;
            f.Detached();
        }

        static void SetHidden(IHostedFragment f, bool hidden)
        {
            f.State.Hidden = hidden;
            if (f.State.View != null) f.State.View.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
        }
    }
}
