/*
 * Base for content views whose view model of type TViewModel is stored as the BindingContext and
 * read back through ViewModel. The constructor uses the given view model or creates one, takes a
 * subscriber id and subscribes to messages; OnDisappearing later undoes every subscription made
 * through SubscribeToMessage. Lifecycle and save calls are passed on to the view model when it
 * implements IBaseViewModel. Animations started through DoAnimatedMethod share one semaphore, so
 * each waits for the previous one to finish, then runs on the main thread and releases the lock
 * when it ends.
 */
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.View
{
    public abstract class CBaseView<TViewModel> : ContentView, INewsAppContentView
        where TViewModel : MVVM.IViewModel
    {
        public abstract Util.NewsAppViewMode? ViewMode { get; }

        #region Properties

        /// <summary>
        /// Starts at 1 with a maximum of 1, so it acts as a lock. DoAnimatedMethod takes it with
        /// WaitOne, and the finally block of DoAnimatedMethodAsync gives it back.
        /// </summary>
        protected Semaphore m_oAnimationLock = new Semaphore(1, 1);
        protected int SubscriberId { get; set; } = Util.Values.InvalidId;

        /// <summary>
        /// Gets one entry per SubscribeToMessage call, so a message type subscribed twice gets two
        /// unsubscribe actions.
        /// </summary>
        private List<Action> m_oUnsubscribeMessageActions = new List<Action>();
        #endregion

        #region Constructor
        public CBaseView(TViewModel? oViewModel, ViewModel.IViewModelBaseData? oViewModelData)
        {
            // A supplied view model wins; oViewModelData is used only when none is given.
            if (oViewModel != null)
            {
                BindingContext = oViewModel;
            }
            else
            {
                BindingContext = Util.CSystemTool.CreateViewModel<TViewModel, ViewModel.IViewModelBaseData>(oViewModelData);
            }

            // Must be set before SubscribeToMessages, because SubscribeToMessage and its stored
            // unsubscribe actions read this id.
            SubscriberId = CNewsApp.GetSubscriberId();

            // This is a virtual call from the constructor, so an override runs before the derived
            // constructor's body and cannot rely on anything that body sets.
            SubscribeToMessages();

            BackgroundColor = Util.Colors.ContentBackgroundColor;
        }
        #endregion

        public void SaveModifiedData()
        {
            (ViewModel as ViewModel.IBaseViewModel)?.SaveViewModelData();
        }

        protected void RegisterStopAnimationsCallback(Util.Values.StopAnimationsCallback fnStopAnimation)
        {
            // The method is looked up by name through CNewsTool.InvokeMethod, so the compiler does
            // not check that the view model has it.
            Util.CNewsTool.InvokeMethod(ViewModel, "RegisterStopAnimationsCallback", fnStopAnimation.ToObjectArray());
        }

        public virtual void SubscribeToMessages()
        {
            (ViewModel as ViewModel.IBaseViewModel)?.SubscribeToMessages();
        }

        #region Properties
        /// <summary>
        /// The cast runs on every read; a BindingContext of another type throws
        /// InvalidCastException.
        /// </summary>
        public TViewModel ViewModel => (TViewModel)BindingContext;

        public virtual bool ShowViewModeButton => true;

        public virtual bool OverloadViewModeButton => false;

        public virtual string OverloadedViewModeButtonIcon => string.Empty;

        public virtual string OverloadedViewModeButtonAccessibilityLabel => string.Empty;

        public virtual EventHandler<TappedEventArgs>? OverloadedViewModeButtonAction => null;

        public virtual bool OverloadViewSpecificButton => false;

        public virtual string OverloadedViewSpecificButtonIcon => string.Empty;

        public virtual EventHandler<TappedEventArgs> OverloadedViewSpecificButtonAction => null;

        public virtual bool OverloadBackButton => false;

        public virtual string OverloadedBackButtonIcon => string.Empty;

        public virtual EventHandler OverloadedBackButtonAction => null;

        public virtual Color StackBkgColor => null;

        public virtual bool HasPersonalizedData => false;
        #endregion

        #region INewsAppContentView implementation
        public void SaveData()
        {
            SaveModifiedData(); 
        }
        #endregion

        #region Methods
        //Sets a sub task that can be run without deadlocking if a main task is waiting for it
        protected void DoAnimatedMethod(Func<Task>? oAnimatedMethod, Action? oDoAfterAnimation = null)
        {
            // WaitOne blocks, so it runs on a pool thread. The lock is released on the main
            // thread, so waiting there would block the very thread that must finish the current
            // animation.
            Task.Run(() =>
            {
                m_oAnimationLock.WaitOne(); //Wait for lock
                // Once the lock is held, the work moves to the main thread, where
                // DoAnimatedMethodAsync releases the lock after the animation and callback.
                MainThread.BeginInvokeOnMainThread(() => //Only one animation at a time
                {
                    DoAnimatedMethodAsync(oAnimatedMethod, oDoAfterAnimation).LogExceptions();
                });
            }).LogExceptions();
        }

        protected void DoAnimatedMethod<TInput>(Func<TInput, Task>? oAnimatedMethod, TInput oParam,
            Action? oDoBeforeAnimation, Action? oDoAfterAnimation)
        {
            Task.Run(() =>
            {
                m_oAnimationLock.WaitOne(); //Wait for lock
                MainThread.BeginInvokeOnMainThread(() => //Only one animation at a time
                {
                    DoAnimatedMethodAsync(oAnimatedMethod, oParam, oDoBeforeAnimation, oDoAfterAnimation).LogExceptions();
                });
            }).LogExceptions();
        }

        protected void SubscribeToMessage<TMessage>(Action<TMessage> oCallback) where TMessage: class, Messages.INewsAppMessage
        {
            Util.CNewsTool.SubscribeToMessage<TMessage>(SubscriberId, oCallback);

            // The closure keeps TMessage, so UnsubscribeFromMessages can undo each typed
            // subscription without knowing the types.
            m_oUnsubscribeMessageActions.Add(() =>
            {
                Util.CNewsTool.UnsubscribeMessage<TMessage>(SubscriberId);
            });
        }

        private void UnsubscribeFromMessages()
        {
            foreach (var oUnsubscribeAction in m_oUnsubscribeMessageActions)
            {
                oUnsubscribeAction();
            }

            // Cleared so a later call does not unsubscribe the same messages again.
            m_oUnsubscribeMessageActions.Clear();
        }

        private async Task DoAnimatedMethodAsync(Func<Task>? oAnimatedMethod, Action? oDoAfterAnimation)
        {
            try
            {
                // If oAnimatedMethod is null, the await receives null and throws
                // NullReferenceException. The exception is logged, oDoAfterAnimation is skipped,
                // and the lock is still released.
                await oAnimatedMethod?.Invoke();
                oDoAfterAnimation?.Invoke();
            }
            catch (Exception oException)
            {
                Util.CNewsTool.WriteLine(oException.ToString(), isDebug: false, nameof(DoAnimatedMethodAsync));
            }
            finally
            {
                try
                {
                    // Release throws SemaphoreFullException when the count is already at its
                    // maximum of 1; catching it keeps the exception from leaving the finally
                    // block.
                    m_oAnimationLock.Release(1); //Signal that we are finished with the animation
                }
                catch (Exception oException)
                {
                    Util.CNewsTool.WriteLine(oException.ToString(), isDebug: false, nameof(DoAnimatedMethodAsync));
                }
            }
        }
        async Task DoAnimatedMethodAsync<TInput>(Func<TInput, Task>? oAnimatedMethod, TInput oParam, 
            Action? oDoBeforeAnimation, Action? oDoAfterAnimation)
        {
            try
            {
                // Runs on the main thread after the lock is taken, so it never overlaps another
                // queued animation.
                oDoBeforeAnimation?.Invoke();
                await oAnimatedMethod?.Invoke(oParam);
                oDoAfterAnimation?.Invoke();
            }
            catch (Exception oException)
            {
                Util.CNewsTool.WriteLine(oException.ToString(), isDebug: false, nameof(DoAnimatedMethodAsync));
            }
            finally
            {
                try
                {
                    m_oAnimationLock.Release(1); //Signal that we are finished with the animation
                }
                catch (Exception oException)
                {
                    Util.CNewsTool.WriteLine(oException.ToString(), isDebug: false, nameof(DoAnimatedMethodAsync));
                }
            }
        }
        #endregion

        #region INewsAppContentView implementation
        public virtual void OnAppearing()
        {
            (ViewModel as ViewModel.IBaseViewModel)?.OnAppearing();
        }

        public virtual void OnDisappearing()     
        {
            // Nothing in this class subscribes again after this, so messages from
            // SubscribeToMessage stop arriving even if the view appears again.
            UnsubscribeFromMessages();
            (ViewModel as ViewModel.IBaseViewModel)?.OnDisappearing();
        }

        public virtual void OnFlipToBack()
        {
        }

        /// <summary>
        /// Back at the front, the view model appears again as when the view first appeared.
        /// </summary>
        public virtual void OnFlipToFront()
        {
            (ViewModel as ViewModel.IBaseViewModel)?.OnAppearing();
        }

        public virtual bool AllowMultipleStacking() => false;
        #endregion
    }
}
