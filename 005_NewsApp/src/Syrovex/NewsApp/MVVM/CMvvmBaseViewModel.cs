/*
 * Base of the app's view models, holding property-change notification, the navigation data,
 * message subscriptions and navigation. The constructor keeps the presenter and takes a subscriber
 * id from CNewsApp.GetSubscriberId. Initialize stores the data the view model was navigated with.
 * Each SubscribeToMessage registers a callback with CNewsTool under that id and records a matching
 * unsubscribe action. OnDisappearing stops the view's animations and runs those actions, and
 * Dispose runs them too. SaveViewModelData calls a subclass's OnModified only when its IsModified
 * returns true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Syrovex.NewsApp.Messages;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.ViewModel;

namespace Syrovex.NewsApp.MVVM
{
    /// <summary>
    /// Base of the app's view models: property change notification, the data the view model was
    /// navigated with, message subscriptions under its own subscriber id, and navigation through
    /// the presenter.
    /// </summary>
    public abstract class CMvvmBaseViewModel<TData> : IViewModel<TData>, IBaseViewModel
    {
        private readonly IPresenter m_oPresenter;
        /// <summary>
        /// Holds one entry per SubscribeToMessage call. Each entry undoes its own registration when
        /// it runs.
        /// </summary>
        private readonly List<Action> m_oUnsubscribeMessageActions = new List<Action>();
        private bool m_bWait;
        private bool m_bIsRefreshing;

        public event PropertyChangedEventHandler PropertyChanged;

        protected CMvvmBaseViewModel(IPresenter oPresenter)
        {
            m_oPresenter = oPresenter;
            // The id is taken once, so every subscribe and unsubscribe call of this instance uses
            // the same id.
            SubscriberId = CNewsApp.GetSubscriberId();
        }

        protected int SubscriberId { get; }

        public TData ViewModelData { get; protected set; }

        public bool Wait
        {
            get => m_bWait;
            set => SetProperty(ref m_bWait, value);
        }

        public bool IsRefreshing
        {
            get => m_bIsRefreshing;
            set => SetProperty(ref m_bIsRefreshing, value);
        }

        /// <summary>
        /// Set by the view (through reflection) to stop its running animations.
        /// </summary>
        protected Values.StopAnimationsCallback StopAnimations { get; private set; }

        public virtual void Initialize(TData oViewModelData)
        {
            ViewModelData = oViewModelData;
        }

        public virtual void SubscribeToMessages()
        {
        }

        public virtual void OnAppearing()
        {
        }

        public virtual void OnDisappearing()
        {
            // Stays null until the view calls RegisterStopAnimationsCallback, so a view model
            // without a registered callback skips this step.
            StopAnimations?.Invoke();
            UnsubscribeFromMessages();
        }

        private void UnsubscribeFromMessages()
        {
            foreach (Action oUnsubscribe in m_oUnsubscribeMessageActions)
                oUnsubscribe();
            // The list is cleared after the loop, so a Dispose that follows OnDisappearing runs no
            // action twice. Subscriptions made afterwards, for example on the next appearance, are
            // recorded again.
            m_oUnsubscribeMessageActions.Clear();
        }

        /// <summary>
        /// Writes the view model's data back only when it was modified.
        /// </summary>
        public void SaveViewModelData()
        {
            if (IsModified())
                OnModified();
        }

        protected abstract bool IsModified();

        protected abstract void OnModified();

        public void RegisterStopAnimationsCallback(Values.StopAnimationsCallback fnStopAnimations)
        {
            StopAnimations = fnStopAnimations;
        }

        protected bool SetProperty<T>(ref T oField, T oValue, [CallerMemberName] string strPropertyName = "")
        {
            // An equal value leaves the field alone and raises no event. For example, setting Wait
            // to true when it is already true returns false and does not notify.
            if (EqualityComparer<T>.Default.Equals(oField, oValue))
                return false;
            oField = oValue;
            NotifyPropertyChanged(strPropertyName);
            return true;
        }

        protected void NotifyPropertyChanged([CallerMemberName] string strPropertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(strPropertyName));
        }

        protected void SubscribeToMessage<TMessage>(Action<TMessage> oCallback) where TMessage : class, INewsAppMessage
        {
            CNewsTool.SubscribeToMessage<TMessage>(SubscriberId, oCallback);
            // The unsubscribe action is recorded only after the registration call returns. It
            // names the same message type and subscriber id that were used to subscribe.
            m_oUnsubscribeMessageActions.Add(() => CNewsTool.UnsubscribeMessage<TMessage>(SubscriberId));
        }

        protected void NavigateTo<TViewModel, TNavigationData>(TNavigationData oData)
        {
            // The presenter given to the constructor is used, so a view model built with a null
            // presenter fails here.
            m_oPresenter.NavigateToViewModel<TViewModel, TNavigationData>(oData);
        }

        public virtual void Dispose()
        {
            // Dispose only drops the message subscriptions; unlike OnDisappearing, it does not
            // call StopAnimations.
            UnsubscribeFromMessages();
        }
    }
}
