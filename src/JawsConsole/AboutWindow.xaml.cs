/*
 * Shows a tabbed about dialog built from one info string that the constructor parses into product,
 * license, account and system detail objects, which the XAML binds to through DataContext set to
 * the window itself. The constructor's steps run in a fixed order: parse, set culture, load
 * strings, build the controls, then adjust labels, tabs and visibility. Button and link clicks
 * only forward to the Action callbacks passed in, and stop doing so once OnNotifyShutdown has run.
 * A sign-in notification later replaces AccountDetails, and the change event refreshes the account
 * bindings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using static JAWS.AboutUI.Interop;

namespace JAWS.AboutUI
{
  public partial class AboutWindow : Window, INotifyPropertyChanged
  {
    private readonly Action? _onSpecialUpdateCodeButtonClicked;
    private readonly Action? _onSignInButtonClicked;
    private readonly Action? _onViewAcknowledgementsLinkClicked;
    private readonly Action? _onManageLicenseLinkClicked;
    private readonly Action? _onManageAccountLinkClicked;
    private readonly List<TextBox> _defaultHiddenTextBoxes;
    /// <summary>
    /// Set only by OnNotifyShutdown, before it closes the window, so that clicks arriving during
    /// shutdown no longer call back to the host.
    /// </summary>
    private bool _ShuttingDown = false;
    private AboutInfoParser _parser;

    /// <summary>
    /// Unlike the other detail properties, the setter raises PropertyChanged, so bindings follow
    /// when OnUserSignedIn swaps in a new object; assigning an equal value raises nothing.
    /// </summary>
    public AccountDetails AccountDetails
    {
      get => _accountDetails;
      set
      {
        if (_accountDetails != value)
        {
          _accountDetails = value;
          OnPropertyChanged(nameof(AccountDetails));
        }
      }
    }
    public Localization.Common CommonStrings { get; set; } = new();
    public Localization.Product ProductStrings { get; set; } = new();
    public Localization.License LicenseStrings { get; set; } = new();
    public Localization.Account AccountStrings { get; set; } = new();
    public Localization.System SystemStrings { get; set; } = new();
    public string ProductCopyright { get; private set; } = string.Empty;
    public string ProductMDR { get; private set; } = string.Empty;
    public ProductDetails ProductDetails { get; set; } = new ProductDetails();
    public LicenseDetails LicenseDetails { get; set; } = new LicenseDetails();
    private AccountDetails _accountDetails = new AccountDetails();
    public SystemDetails SystemDetails { get; set; } = new SystemDetails();
    public int CurrentYear { get; } = DateTime.Now.Year;

    public AboutWindow(string aboutInfo, Action? onSpecialUpdateCodeButtonClicked, Action? onSignInButtonClicked, Action? onViewAcknowledgementsLinkClicked, Action? onManageLicenseLinkClicked, Action? onManageAccountLinkClicked)
    {
      Interop.OnUserSignedIn += OnUserSignedIn;

      _onSpecialUpdateCodeButtonClicked = onSpecialUpdateCodeButtonClicked;
      _onSignInButtonClicked = onSignInButtonClicked;
      _onViewAcknowledgementsLinkClicked = onViewAcknowledgementsLinkClicked;
      _onManageLicenseLinkClicked = onManageLicenseLinkClicked;
      _onManageAccountLinkClicked = onManageAccountLinkClicked;

      // The parser gets the same detail instances the window binds to; its result only decides
      // whether the version is updated.
      _parser = new AboutInfoParser(aboutInfo, ProductDetails, LicenseDetails, AccountDetails, SystemDetails);
      bool parseResult = _parser.Parse();

      // Must follow parsing, because the culture comes from ProductDetails.ProductLanguage, and
      // must precede the string setup so the strings load for that culture.
      InitializeLocalization();
      InitializeLocalizedStrings();

      if (parseResult)
      {
        // Runs after InitializeLocalizedStrings, since it needs the localized ScriptRevision text.
        ProductDetails.UpdateVersion(ProductStrings.ScriptRevision);
      }

      InitializeComponent();
      DataContext = this;

      // The named controls used from here on exist only after InitializeComponent.
      LocalizeControls();

      if (!AccountDetails.IsUserAccountFeatureEnabled)
      {
        AboutWindowContent.Items.Remove(Account_AccountTabItem);
      }

      // These license boxes are hidden by InitializeWindow whenever their text is empty or
      // whitespace.
      _defaultHiddenTextBoxes = new List<TextBox>
            {
                License_LicenseTextBox, License_EditionTextBox,  License_ExpirationTextBox, License_RemainingTextBox,
                License_RemoteAccessTextBox, License_TandemDirectTextBox, License_AuthorizationTextBox,
                License_IssuedByTextBox, License_LicensedToTextBox, License_TestDriversTextBox,
                License_SpecialBrailleDriverTextBox
            };

      InitializeWindow();
    }

    private void AboutWindow_Loaded(object sender, RoutedEventArgs e)
    {
      LoadImagesFromAssembly();
      Product_Header.Focus();
    }

    /// <summary>
    /// PreviewKeyDown tunnels, so Enter closes the window even when a focused child control would
    /// otherwise handle the key.
    /// </summary>
    private void AboutWindow_PreviewKeyDown(object sender, KeyEventArgs e)
    {
      if (e.Key == Key.Enter)
      {
        Close();
      }
    }

    private void SpecialUpdateCode_Click(object sender, RoutedEventArgs e)
    {
      if (!_ShuttingDown)
      {
        _onSpecialUpdateCodeButtonClicked?.Invoke();
      }
    }

    private void SignIn_Click(object sender, RoutedEventArgs e)
    {
      if (!_ShuttingDown)
      {
        _onSignInButtonClicked?.Invoke();
      }
    }

    private void OK_Click(object sender, RoutedEventArgs e)
    {
      DialogResult = true;
      Close();
    }

    private void ViewAcknowledgements_Click(object sender, RoutedEventArgs e)
    {
      if (!_ShuttingDown)
      {
        _onViewAcknowledgementsLinkClicked?.Invoke();
      }
    }

    private void ManageLicense_Click(object sender, RoutedEventArgs e)
    {
      if (!_ShuttingDown)
      {
        _onManageLicenseLinkClicked?.Invoke();
      }
    }

    private void ManageAccount_Click(object sender, RoutedEventArgs e)
    {
      if (!_ShuttingDown)
      {
        _onManageAccountLinkClicked?.Invoke();
      }
    }

    private void InitializeLocalization()
    {
      var cultureInfo = LocalizationInitializer.GetCultureInfoFromProductLanguage(ProductDetails.ProductLanguage);
      LocalizationInitializer.InitializeLocalization(cultureInfo);

      // A null culture leaves the flow direction at its default of left to right.
      if (cultureInfo != null && cultureInfo.TextInfo.IsRightToLeft)
      {
        FlowDirection = System.Windows.FlowDirection.RightToLeft;
      }
    }

    private void InitializeLocalizedStrings()
    {
      CommonStrings.Initialize();
      ProductStrings.Initialize();
      LicenseStrings.Initialize();
      AccountStrings.Initialize();
      SystemStrings.Initialize();

      ProductCopyright = $"{ProductStrings.CopyrightStart} {CurrentYear} {ProductStrings.CopyrightEnd}";
      ProductMDR = ProductStrings.MDRStart + " " + ProductDetails.MDRNumber;
    }

    private void InitializeWindow()
    {
      foreach (TextBox textBox in _defaultHiddenTextBoxes)
      {
        if (string.IsNullOrWhiteSpace(textBox.Text))
          textBox.Visibility = System.Windows.Visibility.Collapsed;
        else
          textBox.Visibility = System.Windows.Visibility.Visible;
      }
    }

    private void LocalizeControls()
    {
      LocalizeCommonControls();
      LocalizeLicenseControls();
    }

    private void LocalizeCommonControls()
    {
      // double.Parse uses the current culture and throws if the localized size text is not a
      // number in that format.
      AboutWindowContent.Width = double.Parse(CommonStrings.AboutContentWidth);
      AboutWindowContent.Height = double.Parse(CommonStrings.AboutContentHeight);
    }

    private void LocalizeLicenseControls()
    {
      // The checks are ordered, so the first true flag wins: a license that is both auto-renewing
      // and a timed maintenance agreement is labelled with AutoRenewsOn.
      if (LicenseDetails.IsLicenseAutoRenew)
      {
        License_Expiration.Text = LicenseStrings.AutoRenewsOn;
      }
      else if (LicenseDetails.IsTimedSma)
      {
        License_Expiration.Text = LicenseStrings.MaintenanceAgreementExpiration;
      }
      else if (LicenseDetails.IsAnnualMaintenanceSubscription)
      {
        License_Expiration.Text = LicenseStrings.NextBillingDate;
      }
      else
      {
        License_Expiration.Text = LicenseStrings.Expiration;
      }

      // Any status other than Minutes falls back to the upgrades label.
      License_Remaining.Text = LicenseDetails.RemainingStatus == RemainingRowStatus.Minutes
          ? LicenseStrings.MinutesRemaining
          : LicenseStrings.UpgradesRemaining;
    }

    public static void LogEmbeddedResourceNames()
    {
      foreach (var resourceName in Assembly.GetExecutingAssembly().GetManifestResourceNames())
      {
      }
    }

    public void LoadImagesFromAssembly()
    {
      using (Stream? stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("AboutUI.resources.JAWS-32.png"))
      {
        BitmapImage bitmapImage = new BitmapImage();
        bitmapImage.BeginInit();
        bitmapImage.StreamSource = stream;
        // OnLoad reads the whole stream during EndInit, so the bitmap still works after the using
        // block disposes the stream.
        bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
        bitmapImage.EndInit();

        // One bitmap instance is shared by the header images of all four tabs.
        Product_Image.Source = bitmapImage;
        License_Image.Source = bitmapImage;
        Account_Image.Source = bitmapImage;
        System_Image.Source = bitmapImage;
      }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    private void OnPropertyChanged(string name)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }


    private void OnUserSignedIn(string accountInfo)
    {
      // The JSON literal null deserializes to null, which is replaced by an empty AccountDetails;
      // assigning through the property raises PropertyChanged.
      AccountDetails = JsonSerializer.Deserialize(accountInfo, AboutJsonContext.Default.AccountDetails) ?? new AccountDetails();

      // Focus moves to the account name only if the account tab is the selected one, found by
      // comparing its header with the localized header text.
      if (GetSelectedTabItemHeader() == AccountStrings.Header)
      {
        Account_AccountNameTextBox.Focus();
      }
    }

    private string GetSelectedTabItemHeader()
    {
      TabItem? selectedTabItem = AboutWindowContent.SelectedItem as TabItem;
      // Returns an empty string when nothing is selected or the selection is not a TabItem.
      return selectedTabItem?.Header.ToString() ?? string.Empty;
    }

    public void OnNotifyShutdown()
    {
      _ShuttingDown = true;

      // Setting DialogResult closes a window shown with ShowDialog and reports false to its
      // caller.
      DialogResult = false;
      Close();
    }
  }
}
