/*
 * Shows the FAQ topics as a vertical list and wires the download button to the download callback.
 * The activity, callbacks and topics given to the constructor are kept in fields and handed on
 * only when the view is built. Topic taps are handled inside FandATitleAdapter, which receives
 * onTopic directly.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using BRADEBEX.Droid.Adapter;

namespace BRADEBEX.Droid.Fragments
{
    /// <summary>
    /// The FAQ topics; a tap passes the topic's questions to onTopic, and the button downloads the
    /// FAQ document.
    /// </summary>
    public class FaQTitleFrag : Android.Support.V4.App.Fragment
    {
        Activity activity;
        EventHandler<List<cFandQDetail>> onTopic;
        List<cFandQHeader> topics;
        Action download;

        /// <summary>
        /// Only stores its arguments; nothing is inflated or bound until OnCreateView runs.
        /// </summary>
        public FaQTitleFrag(Activity activity, EventHandler<List<cFandQDetail>> onTopic, List<cFandQHeader> topics, Action download)
        {
            this.activity = activity;
            this.onTopic = onTopic;
            this.topics = topics;
            this.download = download;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.frag_faq_title, container, false);

            var rvTopic = view.FindViewById<RecyclerView>(Resource.Id.rvFaqTitle);
            // The layout manager takes the activity given to the constructor as its context.
            rvTopic.SetLayoutManager(new LinearLayoutManager(activity));
            rvTopic.SetAdapter(new FandATitleAdapter(topics, onTopic));

            // Each click calls download with no arguments.
            view.FindViewById<Button>(Resource.Id.btnDownloadFaq).Click += (s, e) => download();
            return view;
        }
    }
}
