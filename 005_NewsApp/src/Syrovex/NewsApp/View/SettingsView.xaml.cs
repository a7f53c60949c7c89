/*
 * Builds the settings page in code as a scrolling column of sections. Each control binds to a
 * CSettingsViewModel property by name only. The name is resolved at runtime against the element's
 * BindingContext, which children inherit from their parent layout. Boolean view-model properties
 * choose which sections are shown and which inputs can be used, so the page changes without any
 * event handling here. Text, state and actions all come from the view model; the method only wires
 * and arranges controls.
 */
using Syrovex.NewsApp.ViewModel;
using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.View;

public partial class CSettingsView : CBaseView<CSettingsViewModel>
{
    /// <summary>
    /// Creates new control instances on every call and returns a ScrollView whose single content is
    /// the section column. The caller decides where the returned view is placed.
    /// </summary>
    private Microsoft.Maui.Controls.View BuildSettingsLayout()
    {
        var loginLabel = new Label();
        // nameof only produces the property name as the binding path. Renaming a view-model
        // property keeps this path in step at compile time, but a wrong BindingContext type would
        // fail only at runtime.
        loginLabel.SetBinding(Label.TextProperty, nameof(CSettingsViewModel.Login));

        var loginIcon = new Image();
        loginIcon.SetBinding(Image.SourceProperty, nameof(CSettingsViewModel.LoginIcon));

        var loginButton = new Button();
        loginButton.SetBinding(Button.TextProperty, nameof(CSettingsViewModel.LoginAction));
        loginButton.SetBinding(Button.CommandProperty, nameof(CSettingsViewModel.LoginCommand));

        // Children appear left to right in the order listed: icon, login text, then the button
        // whose caption and command both come from the view model.
        var loginSection = new HorizontalStackLayout { Children = { loginIcon, loginLabel, loginButton } };

        var startModeSection = new VerticalStackLayout();
        // Hiding a layout hides everything inside it, so ModeChangeAllowed controls the whole
        // start-mode row.
        startModeSection.SetBinding(VisualElement.IsVisibleProperty, nameof(CSettingsViewModel.ModeChangeAllowed));

        var liveNewsSwitch = new Switch();
        // Switch.IsToggled binds two-way by default, so flipping this switch writes
        // StartWithLiveNews back to the view model.
        liveNewsSwitch.SetBinding(Switch.IsToggledProperty, nameof(CSettingsViewModel.StartWithLiveNews));

        var liveNewsCaption = new Label();
        liveNewsCaption.SetBinding(Label.TextProperty, nameof(CSettingsViewModel.LiveNewsCaption));

        var ePaperCaption = new Label();
        ePaperCaption.SetBinding(Label.TextProperty, nameof(CSettingsViewModel.EPaperCaption));

        // The switch sits between the two captions, which reads as a choice between the live-news
        // mode and the e-paper mode.
        startModeSection.Children.Add(new HorizontalStackLayout { Children = { liveNewsCaption, liveNewsSwitch, ePaperCaption } });

        var ePaperEditionSection = new VerticalStackLayout();
        ePaperEditionSection.SetBinding(VisualElement.IsVisibleProperty, nameof(CSettingsViewModel.ModeChangeAllowed));
        // Visibility and enabled state are driven separately. With ModeChangeAllowed true and
        // EditionEnabled false, the edition row is shown but disabled.
        ePaperEditionSection.SetBinding(VisualElement.IsEnabledProperty, nameof(CSettingsViewModel.EditionEnabled));

        var ePaperEditionLabel = new Label();
        ePaperEditionLabel.SetBinding(Label.TextProperty, nameof(CSettingsViewModel.EPaperEditionInfo));

        // A label has no Command of its own, so the tap gesture supplies one. The command binding
        // resolves against the label's inherited BindingContext.
        var ePaperEditionTap = new TapGestureRecognizer();
        ePaperEditionTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(CSettingsViewModel.EPaperEditionCommand));
        ePaperEditionLabel.GestureRecognizers.Add(ePaperEditionTap);
        ePaperEditionSection.Children.Add(ePaperEditionLabel);

        var personalizationSection = new VerticalStackLayout();
        // NewsEnabled drives both the section's visibility and the switch's enabled state below.
        personalizationSection.SetBinding(VisualElement.IsVisibleProperty, nameof(CSettingsViewModel.NewsEnabled));

        var personalizationSwitch = new Switch();
        personalizationSwitch.SetBinding(VisualElement.IsEnabledProperty, nameof(CSettingsViewModel.NewsEnabled));
        // Two-way toggle state: the switch writes PersonalizationEnabled back to the view model.
        personalizationSwitch.SetBinding(Switch.IsToggledProperty, nameof(CSettingsViewModel.PersonalizationEnabled));
        personalizationSection.Children.Add(personalizationSwitch);

        var myTopicsButton = new Button();
        myTopicsButton.SetBinding(Button.CommandProperty, nameof(CSettingsViewModel.MyTopicsCommand));
        personalizationSection.Children.Add(myTopicsButton);

        var myTopicsSection = new VerticalStackLayout();
        // The edit button is shown and enabled only while HasMyTopicsTiles is true. The
        // more-topics section below follows the same pattern with HasMoreTopicsTiles.
        myTopicsSection.SetBinding(VisualElement.IsVisibleProperty, nameof(CSettingsViewModel.HasMyTopicsTiles));

        var editMyTopicsButton = new Button();
        editMyTopicsButton.SetBinding(VisualElement.IsEnabledProperty, nameof(CSettingsViewModel.HasMyTopicsTiles));
        editMyTopicsButton.SetBinding(Button.CommandProperty, nameof(CSettingsViewModel.EditMyTopicsTilesCommand));
        myTopicsSection.Children.Add(editMyTopicsButton);

        var moreTopicsSection = new VerticalStackLayout();
        moreTopicsSection.SetBinding(VisualElement.IsVisibleProperty, nameof(CSettingsViewModel.HasMoreTopicsTiles));

        var editMoreTopicsButton = new Button();
        editMoreTopicsButton.SetBinding(VisualElement.IsEnabledProperty, nameof(CSettingsViewModel.HasMoreTopicsTiles));
        editMoreTopicsButton.SetBinding(Button.CommandProperty, nameof(CSettingsViewModel.EditMoreTopicsTilesCommand));
        moreTopicsSection.Children.Add(editMoreTopicsButton);

        var autoSlideSection = new VerticalStackLayout();
        // Auto-slide is offered only when HasLiveTiles is true.
        autoSlideSection.SetBinding(VisualElement.IsVisibleProperty, nameof(CSettingsViewModel.HasLiveTiles));

        var autoSlideSwitch = new Switch();
        autoSlideSwitch.SetBinding(VisualElement.IsEnabledProperty, nameof(CSettingsViewModel.HasLiveTiles));
        autoSlideSwitch.SetBinding(Switch.IsToggledProperty, nameof(CSettingsViewModel.AutoSlide));
        autoSlideSection.Children.Add(autoSlideSwitch);

        var supplementsSection = new VerticalStackLayout();
        supplementsSection.SetBinding(VisualElement.IsVisibleProperty, nameof(CSettingsViewModel.EPaperEnabled));

        var supplementsSwitch = new Switch();
        supplementsSwitch.SetBinding(VisualElement.IsEnabledProperty, nameof(CSettingsViewModel.EPaperEnabled));
        supplementsSwitch.SetBinding(Switch.IsToggledProperty, nameof(CSettingsViewModel.SupplementsInMyIssues));
        supplementsSection.Children.Add(supplementsSwitch);

        // Placed directly in the column with no section, so it is always visible. Its PushApproved
        // value gates the enabled state of the breaking-news switch and the push edition row
        // below.
        var pushApprovedSwitch = new Switch();
        pushApprovedSwitch.SetBinding(Switch.IsToggledProperty, nameof(CSettingsViewModel.PushApproved));

        var breakingNewsSection = new VerticalStackLayout();
        breakingNewsSection.SetBinding(VisualElement.IsVisibleProperty, nameof(CSettingsViewModel.NewsEnabled));

        var breakingNewsSwitch = new Switch();
        breakingNewsSwitch.SetBinding(VisualElement.IsVisibleProperty, nameof(CSettingsViewModel.NewsEnabled));
        breakingNewsSwitch.SetBinding(Switch.IsToggledProperty, nameof(CSettingsViewModel.PushBreakingNews));
        // The switch is visible whenever news is enabled, but can be toggled only after push is
        // approved. Example: NewsEnabled true and PushApproved false shows a disabled switch.
        breakingNewsSwitch.SetBinding(VisualElement.IsEnabledProperty, nameof(CSettingsViewModel.PushApproved));
        breakingNewsSection.Children.Add(breakingNewsSwitch);

        var pushMyTopicsSection = new VerticalStackLayout();
        pushMyTopicsSection.SetBinding(VisualElement.IsVisibleProperty, nameof(CSettingsViewModel.NewsEnabled));

        var pushMyTopicsSwitch = new Switch();
        pushMyTopicsSwitch.SetBinding(VisualElement.IsVisibleProperty, nameof(CSettingsViewModel.NewsEnabled));
        pushMyTopicsSwitch.SetBinding(Switch.IsToggledProperty, nameof(CSettingsViewModel.PushMyTopics));
        // Enabled by its own PushMyTopicsEnabled property rather than by PushApproved, so any
        // dependency on approval lives in the view model.
        pushMyTopicsSwitch.SetBinding(VisualElement.IsEnabledProperty, nameof(CSettingsViewModel.PushMyTopicsEnabled));
        pushMyTopicsSection.Children.Add(pushMyTopicsSwitch);

        var pushEditionSection = new VerticalStackLayout();
        pushEditionSection.SetBinding(VisualElement.IsVisibleProperty, nameof(CSettingsViewModel.NewsEnabled));

        var pushEditionRow = new VerticalStackLayout();
        // Shown only when ShowPushForMultipleEditions is true, and only if the enclosing section
        // is also visible through NewsEnabled. Both must hold for the row to appear.
        pushEditionRow.SetBinding(VisualElement.IsVisibleProperty, nameof(CSettingsViewModel.ShowPushForMultipleEditions));
        pushEditionRow.SetBinding(VisualElement.IsEnabledProperty, nameof(CSettingsViewModel.PushApproved));

        var pushEditionLabel = new Label();
        pushEditionLabel.SetBinding(Label.TextProperty, nameof(CSettingsViewModel.PushEditionInfo));

        var pushEditionTap = new TapGestureRecognizer();
        pushEditionTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(CSettingsViewModel.PushEditionCommand));
        pushEditionLabel.GestureRecognizers.Add(pushEditionTap);
        pushEditionRow.Children.Add(pushEditionLabel);
        pushEditionSection.Children.Add(pushEditionRow);

        // The list order sets the on-screen order from top to bottom. The ScrollView lets the
        // column extend past the screen height.
        return new ScrollView
        {
            Content = new VerticalStackLayout
            {
                Children =
                {
                    loginSection,
                    startModeSection,
                    ePaperEditionSection,
                    personalizationSection,
                    myTopicsSection,
                    moreTopicsSection,
                    autoSlideSection,
                    supplementsSection,
                    pushApprovedSwitch,
                    breakingNewsSection,
                    pushMyTopicsSection,
                    pushEditionSection
                }
            }
        };
    }
}
