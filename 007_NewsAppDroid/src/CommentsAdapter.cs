/*
 * Shows comments and their replies in a two-level expandable list, using one comment layout for
 * both levels. Each row view is inflated and styled once, and a holder object is kept in the
 * view's Tag. When Android reuses a row, only the holder's ViewModel is swapped, which rebinds the
 * texts and image. Group rows are comments and child rows are their replies. Each adapter call
 * looks up its data in the assigned CommentsViewModel by group and child position.
 */
using System;
using Android.Views;
using Android.Content;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Xamarin.Forms.Platform.Android;


using Android.App;
namespace NewsApp.Droid{
	public class CommentsAdapter : BaseExpandableListAdapter 
	{ 

		LayoutInflater inflater;
		Activity activity;
		/// <summary>
		/// Stays null until the ViewModel setter runs; GroupCount reports zero in that state, so
		/// the list asks for no rows before data is assigned.
		/// </summary>
		CommentsViewModel _viewModel; 

		public CommentsAdapter (Activity activity)
		{
			this.activity = activity;
			inflater = activity.LayoutInflater;
		}

		/// <summary>
		/// Write-only: assigning a new model calls NotifyDataSetChanged, so the list re-queries
		/// counts and rebuilds its visible rows from the new data.
		/// </summary>
		public CommentsViewModel ViewModel
		{
			set {
				_viewModel = value;
				NotifyDataSetChanged ();
			}
		}


		/// <summary>
		/// Builds a reply row from the same CommentListItem layout as a comment row. Find-by-id,
		/// colouring and holder creation run only when convertView is null; a reused view skips
		/// straight to rebinding.
		/// </summary>
		public override  View GetChildView (int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
		{
			View view = convertView;
			if (view == null) {
				view = inflater.Inflate (NewsApp.Droid.Resource.Layout.CommentListItem, parent, false);
				var childViewHolder = new ChildViewHolder (); 

				childViewHolder.HeaderLayout = (RelativeLayout)view.FindViewById (NewsApp.Droid.Resource.Id.itemHeader);
				childViewHolder.Title = (TextView)view.FindViewById (NewsApp.Droid.Resource.Id.itemTitle);
				childViewHolder.Date = (TextView)view.FindViewById (NewsApp.Droid.Resource.Id.itemDate);
				childViewHolder.Image = (ImageView)view.FindViewById (NewsApp.Droid.Resource.Id.itemImage);
				childViewHolder.Text = (TextView)view.FindViewById (NewsApp.Droid.Resource.Id.itemText);
				//The Reply Button is being hidden in child view items
				view.FindViewById(NewsApp.Droid.Resource.Id.itemAddReply).Visibility = ViewStates.Gone;

				// Left padding of 40 (run through ToPixels) indents replies under their parent
				// comment.
				view.SetPadding(40.ToPixels(), 0, 0, 0);

				childViewHolder.Title.SetTextColor(Resources.ApplicationColors.Color02.ToAndroid()); 
				childViewHolder.Title.SetBackgroundColor(Resources.ApplicationColors.Color01.ToAndroid()); 
				childViewHolder.Date.SetTextColor(Resources.ApplicationColors.Color02.ToAndroid());
				childViewHolder.Text.SetTextColor(Resources.ApplicationColors.Color01.ToAndroid()); 
				childViewHolder.Text.SetBackgroundColor(Resources.ApplicationColors.Color02.ToAndroid());
				childViewHolder.Image.SetBackgroundColor(Resources.ApplicationColors.Color01.ToAndroid());
				view.FindViewById(NewsApp.Droid.Resource.Id.child_border).SetBackgroundColor(Resources.ApplicationColors.Color01.ToAndroid());


				view.Tag = childViewHolder;
			}

			// Runs for both new and reused views; setting ViewModel on the holder rewrites every
			// field, so stale text from a previous reply is replaced.
			var childholder = view.Tag as ChildViewHolder;
			childholder.ViewModel = _viewModel.Comments[groupPosition].Replies[childPosition];

			return view;
		}

		/// <summary>
		/// Builds a comment row and, on first inflate only, wires the reply button. Because the
		/// touch handler is attached only once per view, a reused view never stacks duplicate
		/// handlers.
		/// </summary>
		public override  View GetGroupView (int groupPosition, bool isExpanded, View convertView, ViewGroup parent)
		{
			View view = convertView;
			if (view == null) {
				view = inflater.Inflate (NewsApp.Droid.Resource.Layout.CommentListItem, parent, false);
				var viewHolder = new GroupViewHolder (); 
				viewHolder.HeaderLayout = (RelativeLayout)view.FindViewById (NewsApp.Droid.Resource.Id.itemHeader);
				viewHolder.Title = (TextView)view.FindViewById (NewsApp.Droid.Resource.Id.itemTitle);
				viewHolder.Date = (TextView)view.FindViewById (NewsApp.Droid.Resource.Id.itemDate);
				viewHolder.Image = (ImageView)view.FindViewById (NewsApp.Droid.Resource.Id.itemImage);
				viewHolder.AddReplyButton = (ImageButton)view.FindViewById (NewsApp.Droid.Resource.Id.itemAddReply); 
				viewHolder.Text = (TextView)view.FindViewById (NewsApp.Droid.Resource.Id.itemText);

				view.SetBackgroundColor(Resources.ApplicationColors.Color01.ToAndroid()); 
				viewHolder.Title.SetTextColor(Resources.ApplicationColors.Color02.ToAndroid()); 
				viewHolder.Date.SetTextColor(Resources.ApplicationColors.Color02.ToAndroid());
				viewHolder.Text.SetTextColor(Resources.ApplicationColors.Color01.ToAndroid()); 
				viewHolder.Text.SetBackgroundColor(Resources.ApplicationColors.Color02.ToAndroid());
				viewHolder.Image.SetBackgroundColor(Resources.ApplicationColors.Color01.ToAndroid()); 
				viewHolder.HeaderLayout.SetBackgroundColor(Resources.ApplicationColors.Color01.ToAndroid());
				viewHolder.AddReplyButton.SetBackgroundColor(Resources.ApplicationColors.Color01.ToAndroid());


				// The embedded mask image is turned into a bitmap and recoloured to Color02, so
				// the reply icon follows the application colours.
				var bitmapAddCommentMask = ((BitmapDrawable)(Xamarin.Forms.Platform.Android.ResourceManager.GetDrawable(activity.Resources, NewsApp.Resources.EmbededImages.AddCommentResponseMask))).Bitmap;
				var bitmap = ImageUtils.Recolor (bitmapAddCommentMask, Resources.ApplicationColors.Color02.ToAndroid ()); 


				viewHolder.AddReplyButton.SetImageBitmap (bitmap);

				// The handler reads viewModel from the holder at touch time rather than capturing
				// a comment. A recycled row therefore executes AddCommentCommand for the comment
				// it currently shows, and only on the finger-up event.
				viewHolder.AddReplyButton.Touch += (object sender, View.TouchEventArgs e) => {
					if(e.Event.Action == MotionEventActions.Up) {
						viewHolder.ViewModel.AddCommentCommand.Execute(null);
					}
				};


				view.Tag = viewHolder;
			}

			var holder = view.Tag as GroupViewHolder;
			holder.ViewModel = _viewModel.Comments [groupPosition];

			return view;
		}

		public override  int GroupCount {
			get {
				// Zero when either the view model or its Comments list is null; otherwise one
				// group per comment.
				return _viewModel ==null || _viewModel.Comments == null ? 0 : _viewModel.Comments.Count; 
			}
		}

		public override int GetChildrenCount (int groupPosition)
		{
			// No null check here; it relies on being called only for positions below GroupCount,
			// which already requires Comments to exist.
			return _viewModel.Comments [groupPosition].Replies.Count;
		}

		public override Java.Lang.Object GetChild (int groupPosition, int childPosition)
		{
			// Rows are bound through the holders and the view model, so item lookup through
			// GetChild and GetGroup is not provided and throws NotSupportedException.
			throw new NotSupportedException ();
		}

		public override Java.Lang.Object GetGroup (int groupPosition)
		{
			throw new NotSupportedException ();
		}

		public override long GetChildId (int groupPosition, int childPosition)
		{
			// The id is the product of the two positions. HasStableIds reports false, so the list
			// does not assume ids persist across data changes.
			return groupPosition * childPosition;
		}

		public override long GetGroupId (int groupPosition)
		{
			return groupPosition;
		}

		public override  bool IsChildSelectable (int groupPosition, int childPosition)
		{
			// Reply rows never report as selectable.
			return false;
		}

		public override  bool HasStableIds {
			get {
				return false;
			}
		}

		/// <summary>
		/// Holds the widgets of a comment row. The base ViewModel setter calls
		/// SetSpecificViewModel, which copies title, date and text into them and loads or clears
		/// the image.
		/// </summary>
		class GroupViewHolder:ViewHandlerBase<CommentViewModel> { 
			public TextView Title;
			public TextView Date;
			public TextView Text;
			public ImageView Image;
			public ImageButton AddReplyButton;
			public RelativeLayout HeaderLayout;

			protected override void SetSpecificViewModel (CommentViewModel viewModel)
			{
				if (viewModel != null) {
					Title.Text = viewModel.Title;
					Date.Text = viewModel.Date; 
					Text.Text = viewModel.Text; 
					if (!viewModel.IsNoImage) {
						// ViewModel here is the same object as viewModel, because the base setter
						// stores the value before calling this method.
						ImageLoader.Load (ViewModel.Image, Image);
					} else {
						// Clearing the drawable stops a recycled row from showing the previous
						// comment's picture.
						Image.SetImageDrawable (null);
					}
				}
			}
		}

		/// <summary>
		/// Same binding as GroupViewHolder but for a reply, without the reply button, which child
		/// rows hide.
		/// </summary>
		class ChildViewHolder:ViewHandlerBase<CommentReplyViewModel> { 
			public TextView Title;
			public TextView Date;
			public TextView Text;
			public ImageView Image;
			public RelativeLayout HeaderLayout;

			protected override void SetSpecificViewModel (CommentReplyViewModel viewModel)
			{
				if (viewModel != null) {
					Title.Text = viewModel.Title;
					Date.Text = viewModel.Date;
					Text.Text = viewModel.Text;
					if (!viewModel.IsNoImage) {
						ImageLoader.Load (ViewModel.Image, Image);
					} else {
						Image.SetImageDrawable (null);
					}
				}
			}
		}
	}
} 
