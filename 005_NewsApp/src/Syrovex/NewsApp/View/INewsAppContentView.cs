using System;
using Syrovex.NewsApp.Util;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Syrovex.NewsApp.View
{
  /// <summary>
  /// Contract the host uses to drive a content view through appearing, flipping between back and
  /// front, and the shared toolbar buttons.
  /// </summary>
  public interface INewsAppContentView
  {
    void OnAppearing();
    void OnDisappearing();

    void OnFlipToBack();
    void OnFlipToFront();

    bool AllowMultipleStacking();

    void SubscribeToMessages();

    void SaveModifiedData();

    bool ShowViewModeButton { get; }

    bool OverloadViewModeButton { get; }

    /// <summary>
    /// Must reload the Icon, if bump back/front
    /// </summary>
    string OverloadedViewModeButtonIcon { get; }

    /// <summary>
    /// Must reload the Accessibility, if bump back/front
    /// </summary>
    string OverloadedViewModeButtonAccessibilityLabel { get; }
    EventHandler<TappedEventArgs> OverloadedViewModeButtonAction { get; }

    /// <summary>
    /// Is The Content View allowed to add a personalized data button on its own?
    /// (if it has personalized modero data)
    /// </summary>
    bool HasPersonalizedData { get; }

    bool OverloadViewSpecificButton { get; }

    /// <summary>
    /// Must reload the Icon, if bump back/front
    /// </summary>
    string OverloadedViewSpecificButtonIcon { get; }
    EventHandler<TappedEventArgs> OverloadedViewSpecificButtonAction { get; }

    bool OverloadBackButton { get; }

    /// <summary>
    /// Must reload the Icon, if bump back/front
    /// </summary>
    string OverloadedBackButtonIcon { get; }

    /// <summary>
    /// Plain EventHandler, unlike the other overloaded actions, so a handler taking TappedEventArgs
    /// cannot be assigned here.
    /// </summary>
    EventHandler OverloadedBackButtonAction { get; }

    Color StackBkgColor { get; }

    /// <summary>
    /// Nullable, so a view may report no mode at all.
    /// </summary>
    NewsAppViewMode? ViewMode { get; }
  }
}
