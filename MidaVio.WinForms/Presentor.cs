/*
 * Ties the WinForms screens to the Entity Framework context `MidaVioContext` and to the tag
 * hardware over a serial port. `InitializeFirstTime` opens and preloads the database, and
 * `InitMainActivity`/`InitWizardActivity` attach handlers to each screen the first time it is
 * shown. Holder and tag screens search, add, edit, delete and import through those handlers.
 * `ConnectHolderToTag` and `DisconnectHolderAndTag` keep tag state, the holder–tag link and the
 * open or closed provision record in step. The provisioning wizard keeps its progress in private
 * fields and moves between steps by raising the `OpenProvisionTag…` events. `DetectFirstTag` and
 * `TrySetTagRTC` read a tag's serial and write its clock before any assignment is saved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

using HSL_License.Winforms;

using Microsoft.EntityFrameworkCore;
using Microsoft.SqlServer.Management.Controls;

using MidaVio.EF;
using MidaVio.IO;
using MidaVio.IO.Command;
using MidaVio.IO.Detector;
using MidaVio.IO.Messaging;

using MidaVio.WinForms.DataEntities;
using MidaVio.WinForms.General;
using MidaVio.WinForms.HolderManagement;
using MidaVio.WinForms.Inspection_Management;
using MidaVio.WinForms.MergeData;
using MidaVio.WinForms.ProvisionManagement;
using MidaVio.WinForms.TagManagement;

namespace MidaVio.WinForms
{
  /// <summary>
  /// Holds one long-lived database context and the wizard's in-progress values, so the methods
  /// below share state across UI events rather than passing it along.
  /// </summary>
  public class Presentor
  {
    #region Constants

    /// <summary>
    /// Six colon-separated pairs of hex digits in either case, anchored at both ends; for example
    /// "0a:1B:2c:3D:4e:5F" matches, while "0A1B2C3D4E5F" or a seven-pair value does not.
    /// </summary>
    private const string _tagPattern = "^[0-9a-fA-F][0-9a-fA-F]:[0-9a-fA-F][0-9a-fA-F]:[0-9a-fA-F][0-9a-fA-F]:[0-9a-fA-F][0-9a-fA-F]:[0-9a-fA-F][0-9a-fA-F]:[0-9a-fA-F][0-9a-fA-F]$";

    #endregion Constants

    #region Variables

    /// <summary>
    /// Main form supplied at construction; the license check hooks into its Shown event and its
    /// About control.
    /// </summary>
    private readonly FormMainMenu _mainForm;
    /// <summary>
    /// Created in InitializeFirstTime and used by every handler afterwards; edits pile up in its
    /// tracker until some handler calls SaveChanges.
    /// </summary>
    private MidaVioContext _db;

    /// <summary>
    /// Points at whichever wizard step was activated last; the step handlers cast it to their own
    /// control type to read and write fields.
    /// </summary>
    private IProvisionTagWizardActivity _currentProvisionControl;
    /// <summary>
    /// Rebuilt by each inspection search and reused afterwards by the row-selection and export
    /// handlers, so those work on the latest search only.
    /// </summary>
    private InspectionManagementModel _inspectionManagementModel;
    /// <summary>
    /// Serial and port of the tag found in the wizard's first step; later steps show the serial and
    /// the final step writes the clock through the port.
    /// </summary>
    private string _firstHardwareSerialIdDetected, _firstHardwareSerialPortNameDetected;
    /// <summary>
    /// Text for the wizard's last step, set by the assign step whether the assignment worked or
    /// not.
    /// </summary>
    private string _finalResultMessageForOkButton = string.Empty;
    /// <summary>
    /// Confirmation text built when a holder is chosen or created, shown by the "is going to be
    /// assigned" step.
    /// </summary>
    private string _aboutToBeAssignedMessage = string.Empty;
    /// <summary>
    /// True when the clock write failed; the last step then styles its message as an error and asks
    /// to check the cable.
    /// </summary>
    private bool _isFinalResultMessageForOkButtonAnError;

    #endregion Variables

    #region Wizard Variables

    /// <summary>
    /// When true, the create-new-holder step blanks its inputs on activation; going back from the
    /// confirmation step sets it false so typed values survive.
    /// </summary>
    private bool emptyWizardCreateNewholderFields;

    /// <summary>
    /// Holder the wizard will link to the detected tag: either loaded from the database or newly
    /// built and not yet added to the context.
    /// </summary>
    private Holder _holderInWizardToAssignToTag;
    /// <summary>
    /// Provision type chosen in the wizard, passed to ConnectHolderToTag when the assignment is
    /// confirmed.
    /// </summary>
    private EnumOpenProvisionType _openProvisionTypeInWizard;
    /// <summary>
    /// Whether the tag's history is cleared before its clock is set in the final assignment.
    /// </summary>
    private bool _deleteTagDataInWizardAssignment;
    /// <summary>
    /// Records which branch reached the confirmation step, so Back from that step returns to the
    /// right screen and Next knows whether to insert a new holder.
    /// </summary>
    private enum WizardStepToConnectToHolder { CreateNewHolder, AssignToExistingHolder }
    private WizardStepToConnectToHolder _wizardStepToConnectToHolder;

    #endregion Wizard Variables

    #region Wizard Events - Step 0, 1, 1a, 2, 3 (Existing Holder, New Holder), Ok

    public event EventHandler OpenProvisionTagExistingHolderAssignmentDetailsEvent; // Step 1 - Existing Holder

    public event EventHandler OpenProvisionTagHolderNotAssignedEvent; // Step 1a - New Holder

    public event EventHandler OpenProvisionTagInspectedEvent; // Initial Step

    public event EventHandler OpenProvisionTagSelectExistingHolderEvent; // Step 2 - Existing Holder

    public event EventHandler OpenProvisionTagCreateNewHolderEvent; // Step 2 - New Holder

    /// <summary>
    /// Raised after the assignment attempt, success or failure, to show the result screen.
    /// </summary>
    public event EventHandler OpenProvisionTagFinalOkStepEvent;

    public event EventHandler OpenProvisionTagIsGoingToBeAssignedEvent; // Step 3 - Both Existing Holder and New Holder

    #endregion

    #region Constructor

    /// <summary>
    /// Throws ArgumentNullException for a null form.
    /// </summary>
    public Presentor(FormMainMenu mainForm)
    {
      _mainForm = mainForm ?? throw new ArgumentNullException("mainForm");
    }

    #endregion Constructor

    #region Methods

    /// <summary>
    /// Must run before any other method, since all handlers use the context created here.
    /// </summary>
    public void InitializeFirstTime()
    {
      _db = new MidaVioContext();

      _db.CreateIfNotExist();
      // Loading all four sets up front fills the tracker, so navigation properties such as
      // HolderTag, Holder and Tag are already wired up and Holders.Local holds every row.
      _db.Holders.Load();
      _db.Tags.Load();
      _db.HolderTags.Load();
      _db.Provisions.Load();

      // The license check waits until the form is first shown; the About control's request event
      // is hooked here once, so later requests rerun the same check.
      _mainForm.Shown += ((s, e) =>
      {
        _mainForm.AboutControl.EventRequestLicense += ((s1, e1) => { RequestLicense(); });
        RequestLicense();
      });
    }

    /// <summary>
    /// Reads the stored creation time and license text and asks the About control to check them.
    /// </summary>
    private void RequestLicense()
    {
      // The "DbCreated" property is parsed as a date and converted to local time before the check;
      // the license text may be absent, giving null.
      DateTime _dbCreated = DateTime.Parse(_db.Properties.SingleOrDefault(p => p.Key == "DbCreated").Value).ToLocalTime();
      string _licenseText = _db.Properties.SingleOrDefault(p => p.Key == "LicenseText")?.Value;
      // The generated-license handler is attached only around CheckLicense, so only a license
      // produced while that call runs reaches the handler, and repeated requests do not stack up
      // subscriptions.
      _mainForm.AboutControl.EventLicenseGenerated += new EventHandler<LicenseGeneratedEventArgs>(AboutControl_EventLicenseGenerated);
      _mainForm.AboutControl.CheckLicense(_dbCreated, _licenseText);
      _mainForm.AboutControl.EventLicenseGenerated -= new EventHandler<LicenseGeneratedEventArgs>(AboutControl_EventLicenseGenerated);
    }

    /// <summary>
    /// Keeps at most one "LicenseText" property: any existing one is removed before the new Base64
    /// text is added, then both steps are saved together.
    /// </summary>
    private void AboutControl_EventLicenseGenerated(object sender, LicenseGeneratedEventArgs e)
    {
      Property _licenseProperty = _db.Properties.SingleOrDefault(p => p.Key == "LicenseText");
      if (_licenseProperty != null)
      {
        _db.Properties.Remove(_licenseProperty);
      }
      _db.Add(new Property() { Key = "LicenseText", Value = e.LicenseBASE64String });
      _db.SaveChanges();
    }

    /// <summary>
    /// Called each time a main screen is activated; handlers are attached only when
    /// firstTimeInitialization is true, so later activations do not add duplicate subscriptions.
    /// </summary>
    public void InitMainActivity(Control mainActivityControl, bool firstTimeInitialization = false)
    {
      switch (mainActivityControl)
      {
        case CtrlHolderManagement chm:
          {
            if (firstTimeInitialization)
            {
              chm.SubmitSearchEvent += new EventHandler(SearchHolders);
              chm.SubmitShowAllEvent += new EventHandler(ShowAllHolders);
              chm.ImportEvent += new EventHandler(Presentor_ImportEvent);
              chm.DeleteItem += new EventHandler(DeleteHolder);
            }
            // Runs the screen's search on every activation, so the list reflects any changes made
            // elsewhere since it was last shown.
            chm.SubmitSearch(this, null);
          }
          break;

        case CtrlTagManagement ct:
          {
            if (firstTimeInitialization)
            {
              ct.SubmitSearchEvent += new EventHandler(SearchTags);
              ct.SubmitShowAllEvent += new EventHandler(ShowAllTags);
              ct.SelectedRowChangedEvent += new EventHandler(TagsSelectedRowChanged);
            }
            ct.SubmitSearch(this, null);
          }
          break;

        case CtrlInspectionManagement ci:
          {
            // Inspection lists are replaced with empty ones on each activation, so old results are
            // cleared until a new search runs.
            ci.ListData = new SortableBindingList<InspectedTagHoldersDataEntity>();
            ci.ListDataContactInfo = new SortableBindingList<ContactBetweenTagsDataEntity>();
            if (firstTimeInitialization)
            {
              ci.HolderInfoSelectedRowChangedEvent += new EventHandler(Presentor_HolderInfoSelectedRowChangedEvent);
              ci.SubmitSearchEvent += new EventHandler(SearchInspection);
              ci.ExportEvent += new EventHandler(InspectionManagement_ExportEvent);
            }
          }
          break;

        case CtrlMergeData cmd:
          {
            if (firstTimeInitialization)
            {
              // The merge screen reuses the tag search handler; SearchTags needs only the
              // IMainActivity members.
              cmd.SubmitSearchEvent += new EventHandler(SearchTags);
              cmd.ImportEvent += new EventHandler(MergeData_ImportEvent);
              cmd.ExportEvent += new EventHandler(MergeData_ExportEvent);
            }
          }
          break;
      }

      // Every screen that implements IMainActivity also gets shared setup, add and edit wiring,
      // and focus on its search box, after the type-specific part above.
      if (mainActivityControl is IMainActivity ia)
      {
        ia.InitMainActivity();
        if (firstTimeInitialization)
        {
          ia.EditItem += new EventHandler(Activity_EditItem);
          ia.AddItem += new EventHandler(Activity_AddItem);
        }
        ia.FocusSearchCriteria();
      }
    }

    /// <summary>
    /// Prepares a wizard step right before it is shown: records it as the current step, attaches
    /// handlers on first use, and fills it from the wizard fields set by earlier steps.
    /// </summary>
    public void InitWizardActivity(IProvisionTagWizardActivity wizardActivityControl, bool firstTimeInitialization = false)
    {
      switch (wizardActivityControl)
      {
        case CtrlProvisionTagInspected wiz_tagInspectedControl:
          {
            _currentProvisionControl = wizardActivityControl;
            if (firstTimeInitialization)
            {
              wiz_tagInspectedControl.NextEvent += new EventHandler(ProvisionTagInspected_NextEvent);
            }

            // empty these fields incase "Back" were pressed in a later wizard step,
            // then provision another tag so new values will be entered instead of
            // stale ones from the last time this wizard step was activated.
            emptyWizardCreateNewholderFields = true;
          }
          break;

        case CtrlProvisionTagExistingHolderAssignmentDetails _currentControl:
          {
            _currentProvisionControl = wizardActivityControl;
            if (firstTimeInitialization)
            {
              _currentControl.BackEvent += new EventHandler(ProvisionTagExistingHolderAssignmentDetails_BackEvent);
              _currentControl.ExitEvent += new EventHandler(ProvisionTagExistingHolderAssignmentDetails_ExitEvent);
            }

            // The step shows the serial found by detection in the first step.
            _currentControl.TagSerialId = _firstHardwareSerialIdDetected;

            // Finds the tag by the detected serial and follows its HolderTag to the holder; this
            // step is reached only after the first step found a HolderTag for that serial.
            var _holderTag = _db.Tags.Where(ta => ta.Serial == _firstHardwareSerialIdDetected).FirstOrDefault().HolderTag;

            _currentControl.HolderName = _holderTag.Holder.FullName;
            _currentControl.HolderUniqueCode = _holderTag.Holder.UniqueCode;
            _currentControl.HolderPhone = _holderTag.Holder.Phone;
            _currentControl.HolderEmail = _holderTag.Holder.Email;
            _currentControl.HolderAddress = _holderTag.Holder.Address;

            // The assignment date shown is the creation time of the holder's open provision.
            var _provisioning = _db.Provisions.Where(po => po.HolderId == _holderTag.HolderId && po.ProvisionState == EnumProvisionState.Open).FirstOrDefault();
            _currentControl.HolderAssignmentDate = _provisioning.Created.ToString();
          }
          break;

        case CtrlProvisionTagHolderNotAssigned wiz_holderNotAssigned:
          {
            _currentProvisionControl = wizardActivityControl;
            if (firstTimeInitialization)
            {
              wiz_holderNotAssigned.BackEvent += new EventHandler(ProvisionTagHolderNotAssigned_BackEvent);
              wiz_holderNotAssigned.NextEvent += new EventHandler(ProvisionTagHolderNotAssigned_NextEvent);
            }

            wiz_holderNotAssigned.TagSerialId = _firstHardwareSerialIdDetected;
          }
          break;

        case CtrlProvisionTagCreateNewHolder _currentControl:
          {
            _currentProvisionControl = wizardActivityControl;
            if (firstTimeInitialization)
            {
              _currentControl.BackEvent += new EventHandler(CtrlProvisionTagCreateNewHolder_BackEvent);
              _currentControl.AssignEvent += new EventHandler(CtrlProvisionTagCreateNewHolder_AssignEvent);
              _currentControl.FirstNameChangedEvent += new EventHandler(CtrlProvisionTagCreateNewHolderValidateFirstName);
              _currentControl.LastNameChangedEvent += new EventHandler(CtrlProvisionTagCreateNewHolderValidateLastName);
              _currentControl.UniqueCodeChangedEvent += new EventHandler(CtrlProvisionTagCreateNewHolderValidateUniqueCode);
              _currentControl.EmailChangedEvent += new EventHandler(CtrlProvisionTagCreateNewHolderValidateEmail);
            }

            // Inputs are blanked only when the wizard came from its first step; returning from the
            // confirmation step keeps what was typed.
            if (emptyWizardCreateNewholderFields)
            {
              _currentControl.FirstName = string.Empty;
              _currentControl.LastName = string.Empty;
              _currentControl.UniqueCode = string.Empty;
              _currentControl.Address = string.Empty;
              _currentControl.Email = string.Empty;
              _currentControl.Phone = string.Empty;

              _currentControl.RadioButtonReasonNormal = true;
              _currentControl.RadioButtonReasonTemporary = false;
            }

            // Errors are always cleared so messages from the last visit do not linger.
            _currentControl.ErrorFirstName = string.Empty;
            _currentControl.ErrorLastName = string.Empty;
            _currentControl.ErrorUniqueCode = string.Empty;
          }
          break;

        case CtrlProvisionTagSelectExistingHolder wiz_selectExistingHolder:
          {
            _currentProvisionControl = wizardActivityControl;
            if (firstTimeInitialization)
            {
              wiz_selectExistingHolder.BackEvent += new EventHandler(CtrlProvisionTagSelectExistingHolder_BackEvent);
              wiz_selectExistingHolder.SelectEvent += new EventHandler(CtrlProvisionTagSelectExistingHolder_SelectEvent);
              wiz_selectExistingHolder.SearchEvent += new EventHandler(CtrlProvisionTagSelectExistingHolder_SearchEvent);
            }
            // "*" means all, so the step opens listing every holder without a tag.
            wiz_selectExistingHolder.SearchTerm = "*";
            CtrlProvisionTagSelectExistingHolder_SearchEvent(this, null);
          }
          break;

        case CtrlProvisionTagIsGoingToBeAssigned wiz_isGoingToBeAssigned:
          {
            _currentProvisionControl = wizardActivityControl;
            if (firstTimeInitialization)
            {
              wiz_isGoingToBeAssigned.BackEvent += new EventHandler(ProvisionTagIsGoingToBeAssigned_BackEvent);
              wiz_isGoingToBeAssigned.NextEvent += new EventHandler(ProvisionTagIsGoingToBeAssigned_NextEvent);
            }
            // The message was built by the select or create step just before this one.
            wiz_isGoingToBeAssigned.InstructionText = _aboutToBeAssignedMessage;
          }
          break;

        case CtrlProvisionTagFinalOkStep _currentControl:
          {
            _currentProvisionControl = wizardActivityControl;
            if (firstTimeInitialization)
            {
              _currentControl.ExitEvent += new EventHandler(CtrlProvisionTagFinalOkStep_ExitEvent);
            }
            // The message and error flag were set by ProvisionTagIsGoingToBeAssigned_NextEvent.
            _currentControl.FinalResultMessage = _finalResultMessageForOkButton;
            _currentControl.IsDescriptionError = _isFinalResultMessageForOkButtonAnError;
            // On failure the user is told to check the cable; on success to unplug it.
            _currentControl.ConnectionMessage = _isFinalResultMessageForOkButtonAnError ? "Make sure the cable is connected" : "Please disconnect the cable";
          }
          break;
      }
    }

    #endregion Methods

    #region Helper Functions

    /// <summary>
    /// Reads the screen's filter and normalises it for matching: the value is upper-cased, and "*"
    /// becomes an empty string, which every Contains call matches. For example "ab" becomes "AB",
    /// and "*" lists all rows. The untouched value is returned as well so callers can tell an empty
    /// box from "*".
    /// </summary>
    private void InitializePreSearchParameters(IMainActivity ma, ref string selectedFilterType, ref string originalSelectedFilterValue, ref string selectedFilterValue, ref List<string> selectedFilterTypeConvertedToColumnNames)
    {
      selectedFilterType = ma.SelectedFilterType;
      originalSelectedFilterValue = ma.SelectedFilterValue;
      selectedFilterValue = originalSelectedFilterValue;
      if (selectedFilterValue != null)
      {
        selectedFilterValue = selectedFilterValue.ToUpper();
      }
      if (selectedFilterValue == "*")
      {
        selectedFilterValue = string.Empty;
      }

      selectedFilterTypeConvertedToColumnNames = ma.SelectedFilterTypeConvertedToColumnNames;
    }

    /// <summary>
    /// Breaks the link between a holder and its tag and closes the open provision. Nothing is saved
    /// here; the caller saves.
    /// </summary>
    private void DisconnectHolderAndTag(Holder holder, Tag tag, EnumCloseProvisionType provCloseType)
    {
      // Both ends of the link and the HolderTag row are cleared, so neither side still points at
      // the removed row.
      tag.HolderTag = null;
      _db.HolderTags.Remove(holder.HolderTag);
      holder.HolderTag = null;
      // Finds the holder's single open provision to close; the tag's new state follows the return
      // type.
      Provision _prov = _db.Provisions.Where(provFilter => provFilter.Holder == holder && provFilter.ProvisionState == EnumProvisionState.Open).FirstOrDefault();
      // ReturnedNormally frees the tag for reuse, ReturnedLost marks it Lost, and ReturnedBroken
      // marks it Broken; TagsSelectedRowChanged and the wizard's first step refuse the last two
      // states afterwards.
      if (provCloseType == EnumCloseProvisionType.ReturnedNormally)
      {
        tag.TagState = EnumTagState.FreeToAssign;
      }
      else if (provCloseType == EnumCloseProvisionType.ReturnedLost)
      {
        tag.TagState = EnumTagState.Lost;
      }
      else if (provCloseType == EnumCloseProvisionType.ReturnedBroken)
      {
        tag.TagState = EnumTagState.Broken;
      }
      // The provision records when it closed and why, which keeps the assignment history.
      _prov.ProvisionState = EnumProvisionState.Closed;
      _prov.Closed = DateTime.Now;
      _prov.CloseProvisionType = provCloseType;
    }

    /// <summary>
    /// Links a holder to the tag with the given serial and opens a Normal or Temporary provision.
    /// The serial is upper-cased first, so "aa:bb:cc:dd:ee:ff" finds or creates
    /// "AA:BB:CC:DD:EE:FF". The link and provision are only added to the context; the caller saves
    /// them.
    /// </summary>
    private void ConnectHolderToTag(Holder holder, string tagName, EnumOpenProvisionType openProvisionType)
    {
      HolderTag _holdertag = new HolderTag();
      tagName = tagName.ToUpper();
      Tag _tag = _db.Tags.Where(tagQuery => tagQuery.Serial == tagName).FirstOrDefault();
      // An unknown serial creates a new tag, saved at once so its TagId is set before it is copied
      // into the link and the provision.
      if (_tag == null)
      {
        _tag = new Tag();
        _tag.Serial = tagName;
        _tag.TagState = EnumTagState.Assigned;
        _tag.Created = DateTime.Now;
        _db.Tags.Add(_tag);
        _db.SaveChanges();
      }
      // Both navigation properties and key values are set on the new link, and the holder and tag
      // are pointed at it, so in-memory objects match the rows to be saved.
      _holdertag.Holder = holder;
      _holdertag.HolderId = holder.HolderId;
      _holdertag.Tag = _tag;
      _holdertag.TagId = _tag.TagId;
      holder.HolderTag = _holdertag;
      _tag.TagState = EnumTagState.Assigned;
      _tag.HolderTag = _holdertag;

      _db.HolderTags.Add(_holdertag);

      // Each assignment opens its own provision record; DisconnectHolderAndTag later closes it.
      Provision _prov = new Provision();
      _prov.Created = DateTime.Now;
      _prov.OpenProvisionType = openProvisionType;
      _prov.Holder = holder;
      _prov.HolderId = holder.HolderId;
      _prov.Tag = _tag;
      _prov.TagId = _tag.TagId;
      _prov.ProvisionState = EnumProvisionState.Open;

      _db.Provisions.Add(_prov);
    }

    /// <summary>
    /// Returns the given message when the value is null, empty or only whitespace, otherwise an
    /// empty string; callers treat an empty string as "no error".
    /// </summary>
    private string SetErrorForEmptyAttribute(IEditActivity editActivity, string attributeValue, string errorMessageInCaseOfError)
    {
      string _result = string.Empty;
      if (string.IsNullOrWhiteSpace(attributeValue))
      {
        _result = errorMessageInCaseOfError;
      }
      return _result;
    }

    /// <summary>
    /// Handles Add on the holder and tag screens: the add dialog only stages the new entity, and
    /// the save happens here once, after the dialog accepts.
    /// </summary>
    private void Activity_AddItem(object sender, EventArgs e)
    {
      IMainActivity _ma = sender as IMainActivity;
      if (_ma == null)
      {
        return;
      }
      bool _isAdded = false;
      object _entityToActivityToAdd = null;
      switch (sender)
      {
        case CtrlHolderManagement ch:
          {
            _isAdded = AddHolder(ch, ref _entityToActivityToAdd);
          }
          break;

        case CtrlTagManagement ct:
          {
            _isAdded = AddTag(ct, ref _entityToActivityToAdd);
          }
          break;
      }

      if (_isAdded)
      {
        _db.SaveChanges();
        // After saving, the screen is pointed at the new entity by its key text: a tag's serial or
        // a holder's unique code.
        _ma.UpdateCurrentEntityDetails(_entityToActivityToAdd is Tag ? (_entityToActivityToAdd as Tag).Serial : (_entityToActivityToAdd as Holder).UniqueCode);
      }
    }

    /// <summary>
    /// Handles Edit on the holder and tag screens; changes made by the edit dialogs are saved only
    /// when the dialog reports an accepted edit.
    /// </summary>
    private void Activity_EditItem(object sender, EventArgs e)
    {
      IMainActivity _ma = sender as IMainActivity;
      if (_ma == null)
      {
        return;
      }
      bool _isEdited = false;
      switch (sender)
      {
        case CtrlHolderManagement ch:
          {
            _isEdited = EditHolder(ch);
          }
          break;

        case CtrlTagManagement ct:
          {
            _isEdited = EditTag(ct);
          }
          break;
      }
      if (_isEdited)
      {
        _db.SaveChanges();
        _ma.UpdateCurrentEntityDetails(string.Empty);
      }
    }

    private bool IsValidEmail(string email)
    {
      bool _result = true;
      if (!string.IsNullOrWhiteSpace(email))
      {
        try
        {
          MailAddress _addr = new MailAddress(email);
          _result = (_addr.Address == email);
        }
        catch (Exception)
        {
          _result = false;
        }
      }
      return _result;
    }

    #endregion Helper Functions

    #region Event Handlers

    /// <summary>
    /// Filters tags in memory by the chosen columns. An empty filter box shows nothing, while "*"
    /// shows every tag.
    /// </summary>
    private void SearchTags(object sender, EventArgs e)
    {
      IMainActivity _ma = sender as IMainActivity;
      if (_ma == null)
      {
        return;
      }

      string _selectedFilterType = null, _originalSelectedFilterValue = null, _selectedFilterValue = null;
      List<string> _selectedFilterTypeConvertedToColumnNames = null;
      InitializePreSearchParameters(_ma, ref _selectedFilterType, ref _originalSelectedFilterValue, ref _selectedFilterValue, ref _selectedFilterTypeConvertedToColumnNames);

      var _tags = new SortableBindingList<Tag>();
      if (!string.IsNullOrEmpty(_originalSelectedFilterValue))
      {
        _db.Tags.ToList().ForEach(ta =>
        {
          // A creation time of DateTime.MinValue counts as unset and becomes empty text; other
          // dates are matched against their ToString() text.
          string _taggedItemCreateDate = (ta.Created == System.DateTime.MinValue) ? string.Empty : ta.Created.ToString();
          // Serial is compared as stored, without upper-casing; AddTag and ConnectHolderToTag
          // store serials upper-cased. Other columns are upper-cased before matching the
          // upper-cased filter.
          if ((_selectedFilterTypeConvertedToColumnNames.Contains("Serial") && ta.Serial.Contains(_selectedFilterValue))
            || (_selectedFilterTypeConvertedToColumnNames.Contains("TagState") && ta.TagState.ToString().ToUpper().Contains(_selectedFilterValue))
            || (_selectedFilterTypeConvertedToColumnNames.Contains("HolderName") && ta.HolderName.ToUpper().Contains(_selectedFilterValue))
            || (_selectedFilterTypeConvertedToColumnNames.Contains("LastName") && ta.HolderName.ToUpper().Contains(_selectedFilterValue))
            || (_selectedFilterTypeConvertedToColumnNames.Contains("Created") && _taggedItemCreateDate.Contains(_selectedFilterValue))
            )
          {
            _tags.Add(ta);
          }
        });
      }

      // Results are sorted by serial before binding.
      _tags = new SortableBindingList<Tag>(_tags.OrderBy(ta => ta.Serial).ToList());
      _ma.ListData = _tags;

      if (_tags.Count == 0)
      {
        MessageBox.Show("No data found", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
    }

    /// <summary>
    /// Editing is turned off for Lost and Broken tags, so only FreeToAssign and Assigned tags can
    /// be edited.
    /// </summary>
    private void TagsSelectedRowChanged(object sender, EventArgs e)
    {
      CtrlTagManagement _ma = sender as CtrlTagManagement;
      if (_ma != null)
      {
        Tag _tag = _ma.SelectedEntity as Tag;
        if (_tag != null)
        {
          _ma.EditButtonEnabled = _tag.TagState != EnumTagState.Broken && !(_tag.TagState == EnumTagState.Lost);
        }
      }
    }

    /// <summary>
    /// Adds one state row: the enum's integer value as Id and its name as StateName.
    /// </summary>
    private void AddTagStateRow(DataTable dt, EnumTagState tagState)
    {
      DataRow _dr = dt.NewRow();
      _dr["Id"] = (int)tagState;
      _dr["StateName"] = tagState.ToString();
      dt.Rows.Add(_dr);
    }

    /// <summary>
    /// Builds the state choices for the tag dialog. A new tag (tagId 0) offers only the given
    /// state. An existing Assigned tag also offers FreeToAssign, Broken and Lost, which lets it be
    /// returned from the tag screen. Any other existing tag offers only its current state.
    /// </summary>
    private DataTable CreateTagStateCombo(EnumTagState tagState = EnumTagState.FreeToAssign, int tagId = 0)
    {
      DataTable _result = new DataTable();
      _result.Columns.Add("Id", typeof(int));
      _result.Columns.Add("StateName", typeof(string));
      AddTagStateRow(_result, tagState);
      if (tagId > 0 && tagState == EnumTagState.Assigned)
      {
        AddTagStateRow(_result, EnumTagState.FreeToAssign);
        AddTagStateRow(_result, EnumTagState.Broken);
        AddTagStateRow(_result, EnumTagState.Lost);
      }
      return _result;
    }

    /// <summary>
    /// Checks the tag part of the holder dialog and returns an error text, or empty when valid.
    /// Nothing is checked when the dialog's serial equals the holder's current one, so an unchanged
    /// tag always passes. For example, a holder with no tag and a typed serial "AA:BB:CC:DD:EE:FF"
    /// that is not in the database passes the format test, then fails only if no provide radio
    /// button is chosen.
    /// </summary>
    private string ValidTagForHolder(int holderId, string tagName, FormEditHolderDetails holderDetails)
    {
      string _result = string.Empty;
      Holder _holder = null;
      if (holderId > 0)
      {
        // A nonzero holderId must exist; First throws when no holder has that id.
        _holder = _db.Holders.ToList().Where(hold => hold.HolderId == holderId).First();
      }
      // The tag is looked up by the upper-cased serial, matching how serials are stored.
      Tag _tag = _db.Tags.ToList().Where(tagFilter => tagFilter.Serial == tagName.ToUpper()).FirstOrDefault();
      string _currentTagSerial = string.Empty;
      if (_holder != null && _holder.HolderTag != null)
      {
        _currentTagSerial = _holder.HolderTag.Tag.Serial;
      }

      // A null or blank dialog serial is treated as empty, to compare with the holder's current
      // serial.
      string tagSerial = (string.IsNullOrWhiteSpace(holderDetails.TagSerial)) ? string.Empty : holderDetails.TagSerial;

      if (tagSerial != _currentTagSerial)
      {
        // Clearing the serial of a holder that has a tag means returning it, which needs a return
        // reason.
        if (string.IsNullOrWhiteSpace(tagSerial) && !holderDetails.RadioButtonUnProvideBreak && !holderDetails.RadioButtonUnProvideLost && !holderDetails.RadioButtonUnProvideNormal)
        {
          _result = "The Return Reason must be chosen.";
        }
        else if (!string.IsNullOrWhiteSpace(tagSerial))
        {
          // A serial not in the database only needs the right format; a known serial offered to a
          // new holder or a holder without a tag must be free, not Lost, Broken or Assigned.
          if (_tag == null)
          {
            if (!Regex.Match(tagSerial, _tagPattern).Success)
            {
              _result = "Serial Number must have the Format of YY:YY:YY:YY:YY:YY where Y is 0-9 and A-F.";
            }
            else
            {
              _result = string.Empty;
            }
          }
          else if ((((holderId > 0) && (_holder.HolderTag == null)) || holderId == 0))
          {
            if (_tag.TagState == EnumTagState.Lost)
            {
              _result = "This Tag is lost so it cannot be assigned.";
            }
            else if (_tag.TagState == EnumTagState.Broken)
            {
              _result = "This Tag is broken so it cannot be assigned.";
            }
            else if (_tag.TagState == EnumTagState.Assigned)
            {
              _result = "This Tag is already assigned to a different Holder so it cannot be assigned.";
            }
          }

          // Any new assignment also needs Normal or Temporary chosen.
          if (string.IsNullOrWhiteSpace(_result) && !holderDetails.RadioButtonProvideNormal && !holderDetails.RadioButtonProvideTemporary)
          {
            _result = "The Assign Provision Type must be chosen.";
          }
        }
      }

      return _result;
    }

    /// <summary>
    /// Validates the tag dialog. Only new tags (TagId 0) are checked, in order: not empty, then not
    /// already stored, then the serial format. An existing tag's dialog is always valid here.
    /// </summary>
    private void TagDetails_ValidateActivity(object sender, EventArgs e)
    {
      FormEditTagDetails _ma = sender as FormEditTagDetails;
      if (_ma == null)
      {
        return;
      }
      int _tagId = _ma.TagId;
      string _tagSerial = _ma.Serial;

      _ma.IsValidData = true;
      if (_tagId == 0)
      {
        _ma.ErrorSerial = SetErrorForEmptyAttribute(_ma, _tagSerial, "Serial must have a Value.");
        _ma.IsValidData = string.IsNullOrWhiteSpace(_ma.ErrorSerial);
        if (string.IsNullOrWhiteSpace(_ma.ErrorSerial))
        {
          // Uniqueness is checked against the upper-cased serial, since stored serials are
          // upper-case.
          if ((_db.Tags.Where(tagFilter => tagFilter.Serial == _tagSerial.ToUpper())).Any())
          {
            _ma.IsValidData = false;
            _ma.ErrorSerial = "Serial must be unique, the current Serial is used in another Tag.";
          }
          else
          {
            _ma.ErrorSerial = string.Empty;
          }
        }

        // Format is checked only when the earlier checks passed, so one message is shown at a
        // time.
        if (string.IsNullOrWhiteSpace(_ma.ErrorSerial))
        {
          if (!Regex.Match(_tagSerial, _tagPattern).Success)
          {
            _ma.IsValidData = false;
            _ma.ErrorSerial = "Serial Number must have the Format of YY:YY:YY:YY:YY:YY where Y is a Hexadecimal Character.";
          }
          else
          {
            _ma.ErrorSerial = string.Empty;
          }
        }
      }
    }

    /// <summary>
    /// Shows the add-tag dialog. On OK with valid data, it builds the tag with an upper-cased
    /// serial, adds it to the list and the context, and returns it through activityDataEntity.
    /// Activity_AddItem saves it.
    /// </summary>
    private bool AddTag(CtrlTagManagement ct, ref object activityDataEntity)
    {
      bool _result = false;
      FormEditTagDetails _ma = new FormEditTagDetails();
      _ma.TagId = 0;
      // A new tag may only start as FreeToAssign, per CreateTagStateCombo with tagId 0.
      _ma.StateData = CreateTagStateCombo(EnumTagState.FreeToAssign, 0);
      _ma.State = (int)EnumTagState.FreeToAssign;
      _ma.ValidateActivity += new EventHandler(TagDetails_ValidateActivity);
      _ma.DetectEvent += new EventHandler(TagDetailsDetectTag);
      _ma.FormName = "Add Tag";
      _ma.HolderVisible = false;
      _ma.DetectVisible = true;
      if (_ma.ShowDialog() == DialogResult.OK && _ma.IsValidData)
      {
        _result = true;
        Tag _tag = new Tag();
        _tag.Serial = _ma.Serial.ToUpper();
        _tag.TagState = (EnumTagState)_ma.State;
        _tag.Created = DateTime.Now;
        (ct.ListData as SortableBindingList<Tag>).Add(_tag);
        _db.Tags.Add(_tag);
        activityDataEntity = _tag;
      }
      return _result;
    }

    /// <summary>
    /// Shows the edit dialog for the selected tag and applies serial and state. Moving an Assigned
    /// tag to another state returns it: the provision is closed with a type matching the new state.
    /// </summary>
    private bool EditTag(CtrlTagManagement ct)
    {
      bool _result = false;
      Tag _tagItem = ct.SelectedEntity as Tag;
      FormEditTagDetails _ma = new FormEditTagDetails();
      _ma.Serial = _tagItem.Serial;
      _ma.TagId = _tagItem.TagId;
      _ma.StateData = CreateTagStateCombo(_tagItem.TagState, _tagItem.TagId);
      _ma.State = (int)_tagItem.TagState;
      _ma.Holder = _tagItem.HolderName;
      _ma.ValidateActivity += new EventHandler(TagDetails_ValidateActivity);
      _ma.FormName = "Edit Tag";
      _ma.DetectVisible = false;
      if (_ma.ShowDialog() == DialogResult.OK && _ma.IsValidData)
      {
        _result = true;
        _tagItem.Serial = _ma.Serial;
        // The state before the edit decides whether the holder link must be broken.
        EnumTagState _initialState = _tagItem.TagState;
        _tagItem.TagState = (EnumTagState)_ma.State;
        // Example: Assigned to Lost gives ReturnedLost, Assigned to Broken gives ReturnedBroken,
        // and Assigned to FreeToAssign gives ReturnedNormally.
        if ((_tagItem.TagState != _initialState) && (_initialState == EnumTagState.Assigned))
        {
          EnumCloseProvisionType _provCloseType = EnumCloseProvisionType.ReturnedNormally;
          if (_tagItem.TagState == EnumTagState.Lost)
          {
            _provCloseType = EnumCloseProvisionType.ReturnedLost;
          }
          else if (_tagItem.TagState == EnumTagState.Broken)
          {
            _provCloseType = EnumCloseProvisionType.ReturnedBroken;
          }
          DisconnectHolderAndTag(_tagItem.HolderTag.Holder, _tagItem, _provCloseType);
        }
      }
      // Recomputes the edit button, since the tag may now be Lost or Broken.
      TagsSelectedRowChanged(ct, null);
      return _result;
    }

    /// <summary>
    /// Lists every tag sorted by serial, ignoring the filter.
    /// </summary>
    private void ShowAllTags(object sender, EventArgs e)
    {
      if (sender is CtrlTagManagement ct)
      {
        SortableBindingList<Tag> _tags = new SortableBindingList<Tag>(_db.Tags.ToList().OrderBy(so => so.Serial).ToList());
        ct.ListData = _tags;
      }
    }

    /// <summary>
    /// Fills the add-tag dialog from the first tag found on the serial ports and validates it at
    /// once; when none is found, the serial is cleared and an error is shown.
    /// </summary>
    private void TagDetailsDetectTag(object sender, EventArgs e)
    {
      if (sender is FormEditTagDetails ct)
      {
        bool _isDetected;
        string _tagSerial, _tagPortName;
        _isDetected = DetectFirstTag(out _tagSerial, out _tagPortName);
        if (_isDetected)
        {
          ct.Serial = _tagSerial;
          TagDetails_ValidateActivity(sender, e);
        }
        else
        {
          ct.Serial = string.Empty;
          ct.ErrorSerial = "Tag was not found, make sure the cable is connected.";
        }
      }
    }

    /// <summary>
    /// Filters holders in memory like SearchTags: an empty box shows nothing and "*" shows all.
    /// Null addresses and tag names count as empty text, and the tag name is compared without
    /// upper-casing.
    /// </summary>
    private void SearchHolders(object sender, EventArgs e)
    {
      CtrlHolderManagement _ma = sender as CtrlHolderManagement;
      if (_ma == null)
      {
        return;
      }

      string _selectedFilterType = null, _originalSelectedFilterValue = null, _selectedFilterValue = null;
      List<string> _selectedFilterTypeConvertedToColumnNames = null;
      InitializePreSearchParameters(_ma, ref _selectedFilterType, ref _originalSelectedFilterValue, ref _selectedFilterValue, ref _selectedFilterTypeConvertedToColumnNames);

      var _holders = new SortableBindingList<Holder>();
      if (!string.IsNullOrEmpty(_originalSelectedFilterValue))
      {
        _db.Holders.ToList().ForEach(ho =>
        {
          string _taggedItemCreateDate = (ho.Created == System.DateTime.MinValue) ? string.Empty : ho.Created.ToString();
          if ((_selectedFilterTypeConvertedToColumnNames.Contains("UniqueCode") && ho.UniqueCode.ToUpper().Contains(_selectedFilterValue))
              || (_selectedFilterTypeConvertedToColumnNames.Contains("FullName") && ho.FullName.ToUpper().Contains(_selectedFilterValue))
              || (_selectedFilterTypeConvertedToColumnNames.Contains("Address") && (((string.IsNullOrEmpty(ho.Address) == true) ? string.Empty : ho.Address.ToUpper()).Contains(_selectedFilterValue)))
              || (_selectedFilterTypeConvertedToColumnNames.Contains("TagName") && (((string.IsNullOrEmpty(ho.TagName) == true) ? string.Empty : ho.TagName)).Contains(_selectedFilterValue))
              || (_selectedFilterTypeConvertedToColumnNames.Contains("Created") && _taggedItemCreateDate.Contains(_selectedFilterValue))
              )
          {
            _holders.Add(ho);
          }
        });
      }

      // Results are sorted by full name.
      _holders = new SortableBindingList<Holder>(_holders.OrderBy(so => so.FullName).ToList());
      _ma.ListData = _holders;

      if (_holders.Count == 0)
      {
        MessageBox.Show("No data found", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
    }

    /// <summary>
    /// Lists every holder sorted by full name, ignoring the filter.
    /// </summary>
    private void ShowAllHolders(object sender, EventArgs e)
    {
      if (sender is CtrlHolderManagement ch)
      {
        SortableBindingList<Holder> _holders = new SortableBindingList<Holder>(_db.Holders.ToList().OrderBy(so => so.FullName).ToList());
        ch.ListData = _holders;
      }
    }

    /// <summary>
    /// Final check of the holder dialog: required fields, unique code, email and tag rules are
    /// combined into IsValidData. When everything passes and a new tag is being assigned, the tag's
    /// clock is written over its port; a failed write makes the data invalid, so the tag is not
    /// assigned.
    /// </summary>
    private void HolderDetails_ValidateActivity(object sender, EventArgs e)
    {
      FormEditHolderDetails _ma = sender as FormEditHolderDetails;
      if (_ma == null)
      {
        return;
      }
      int _holderId = _ma.HolderId;
      string _holderCode = _ma.UniqueCode;

      _ma.ErrorUniqueCode = SetErrorForEmptyAttribute(_ma, _ma.UniqueCode, "Holder Code must have a Value.");
      _ma.ErrorFirstName = SetErrorForEmptyAttribute(_ma, _ma.FirstName, "First Name must have a Value.");
      _ma.ErrorLastName = SetErrorForEmptyAttribute(_ma, _ma.LastName, "Last Name must have a Value.");

      if (string.IsNullOrWhiteSpace(_ma.ErrorUniqueCode))
      {
        // The holder's own row is left out by id, so an edit keeping its code does not clash with
        // itself.
        if ((_db.Holders.ToList().Where(holder => holder.HolderId != _holderId && holder.UniqueCode == _holderCode)).Any())
        {
          _ma.ErrorUniqueCode = "Holder Code must be unique, the current Code is already used in another Holder";
        }
      }

      if (!IsValidEmail(_ma.Email))
      {
        _ma.ErrorEmail = "Email address is not valid";
      }
      else
      {
        _ma.ErrorEmail = string.Empty;
      }

      _ma.ErrorTagSerial = ValidTagForHolder(_holderId, _ma.TagSerial, _ma);

      _ma.IsValidData = string.IsNullOrWhiteSpace(_ma.ErrorUniqueCode)
                        && string.IsNullOrWhiteSpace(_ma.ErrorFirstName)
                        && string.IsNullOrWhiteSpace(_ma.ErrorLastName)
                        && string.IsNullOrWhiteSpace(_ma.ErrorTagSerial)
                        && string.IsNullOrWhiteSpace(_ma.ErrorEmail);

      if (!string.IsNullOrWhiteSpace(_ma.TagSerial) && _ma.IsValidData)
      {
        // The clock is written only for a new assignment: a new holder, or an edited holder that
        // had no tag. An edited holder that already had a tag keeps it untouched.
        if ((_ma.HolderMode == FormEditHolderDetails.HolderModeEnum.Create) || ((_ma.HolderMode == FormEditHolderDetails.HolderModeEnum.Update) && (_ma.EditHolderInitialSerialMode == FormEditHolderDetails.EditHolderInitialSerialModeEnum.WithoutSerial)))
        {
          // PortName was filled by tag detection in HolderDetails_ReturnTagEvent; the delete
          // option decides whether the tag's history is cleared first.
          _ma.IsValidData = TrySetTagRTC(_ma.PortName, _ma.RadioButtonDeleteTagDataYes);
          if (!_ma.IsValidData)
          {
            MessageBox.Show("Failed to set Tag RTC. Make sure the cable + tag are connected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
      }
    }

    /// <summary>
    /// Shows the add-holder dialog and, on OK with valid data, creates the holder and links any
    /// given tag with the chosen provision type.
    /// </summary>
    private bool AddHolder(CtrlHolderManagement ch, ref object activityDataEntity)
    {
      bool _result = false;
      FormEditHolderDetails _ma = new FormEditHolderDetails();
      // The screen is stored in the dialog's Tag, so HolderDetails_SerialTextChangedEvent can
      // reach its selected holder.
      _ma.Tag = ch;
      _ma.HolderId = 0;
      _ma.ValidateActivity += new EventHandler(HolderDetails_ValidateActivity);
      _ma.FormName = "Add Holder";
      _ma.LabelReason = "Assign Reason";
      _ma.LabelRadioButtonProvideNormal = "Normal";
      _ma.LabelRadioButtonProvideTemporary = "Temporary";
      _ma.RadioButton3Visible = false;
      _ma.ButtonTagText = "Detect Tag";
      _ma.TagRadioButtonsEnabled = false;
      _ma.UniqueCodeEnabled = true;
      _ma.SerialTextChangedEvent += new EventHandler(HolderDetails_SerialTextChangedEvent);
      _ma.ReturnTagEvent += new EventHandler(HolderDetails_ReturnTagEvent);
      _ma.FirstNameChangedEvent += new EventHandler(ValidateHolderDetailsFirstName);
      _ma.LastNameChangedEvent += new EventHandler(ValidateHolderDetailsLastName);
      _ma.EmailChangedEvent += new EventHandler(ValidateHolderDetailsEmail);
      _ma.UniqueCodeChangedEvent += new EventHandler(ValidateHolderDetailsUniqueCode);
      _ma.AssignmentLabelsVisible = false;
      _ma.HolderMode = FormEditHolderDetails.HolderModeEnum.Create;
      if (_ma.ShowDialog() == DialogResult.OK && _ma.IsValidData)
      {
        _result = true;
        Holder _holder = new Holder();
        _holder.FirstName = _ma.FirstName;
        _holder.LastName = _ma.LastName;
        _holder.UniqueCode = _ma.UniqueCode;
        _holder.Address = _ma.Address;
        _holder.Email = _ma.Email;
        _holder.Phone = _ma.Phone;
        _holder.Created = DateTime.Now;
        _holder.LastUpdateDate = _holder.Created;
        (ch.ListData as SortableBindingList<Holder>).Add(_holder);
        _db.Holders.Add(_holder);
        activityDataEntity = _holder;

        // The holder is saved before linking, so its HolderId is the stored value when
        // ConnectHolderToTag copies it into the link and provision.
        _db.SaveChanges();
        // Normal when its radio button is set, otherwise Temporary.
        var _openProvisionType = _ma.RadioButtonProvideNormal ? EnumOpenProvisionType.Normal : EnumOpenProvisionType.Temporary;
        if (!string.IsNullOrEmpty(_ma.TagSerial))
        {
          ConnectHolderToTag(_holder, _ma.TagSerial, _openProvisionType);
        }
      }
      return _result;
    }

    /// <summary>
    /// Shows the edit dialog for the selected holder, applies the changes, and then swaps, returns
    /// or assigns the tag as the dialog asks. The save is done by Activity_EditItem.
    /// </summary>
    private bool EditHolder(CtrlHolderManagement ch)
    {
      bool _result = false;
      Holder _holderItem = ch.SelectedEntity as Holder;
      FormEditHolderDetails _ma = new FormEditHolderDetails();
      _ma.Tag = ch;
      _ma.FirstName = _holderItem.FirstName;
      _ma.LastName = _holderItem.LastName;
      _ma.UniqueCode = _holderItem.UniqueCode;
      _ma.Address = _holderItem.Address;
      _ma.Email = _holderItem.Email;
      _ma.Phone = _holderItem.Phone;
      _ma.TagSerial = _holderItem.TagName;
      _ma.HolderId = _holderItem.HolderId;
      _ma.ValidateActivity += new EventHandler(HolderDetails_ValidateActivity);
      _ma.SerialTextChangedEvent += new EventHandler(HolderDetails_SerialTextChangedEvent);
      _ma.FirstNameChangedEvent += new EventHandler(ValidateHolderDetailsFirstName);
      _ma.LastNameChangedEvent += new EventHandler(ValidateHolderDetailsLastName);
      _ma.EmailChangedEvent += new EventHandler(ValidateHolderDetailsEmail);
      _ma.FormName = "Edit Holder";
      _ma.HolderMode = FormEditHolderDetails.HolderModeEnum.Update;
      // The dialog needs to know whether the holder started with a tag; the tag button and
      // validation behave differently in the two cases.
      _ma.EditHolderInitialSerialMode = (_holderItem.HolderTag != null) ? FormEditHolderDetails.EditHolderInitialSerialModeEnum.WithSerial : FormEditHolderDetails.EditHolderInitialSerialModeEnum.WithoutSerial;
      // The same button detects a tag for a holder without one, or returns the holder's current
      // tag.
      _ma.ButtonTagText = (_holderItem.HolderTag == null) ? "Detect Tag" : "Return Tag";
      _ma.TagRadioButtonsEnabled = false;
      _ma.UniqueCodeEnabled = false;
      _ma.AssignmentLabelsVisible = false;
      _ma.ReturnTagEvent += new EventHandler(HolderDetails_ReturnTagEvent);
      // A holder with a tag gets return-reason choices and a locked serial box; one without gets
      // the assign choices.
      if (!string.IsNullOrWhiteSpace(_holderItem.TagName))
      {
        _ma.LabelReason = "Return Reason";
        _ma.LabelRadioButtonUnProvideNormal = "Normal";
        _ma.LabelRadioButtonUnProvideLost = "Lost";
        _ma.LabelRadioButtonUnProvideBreak = "Break";
        _ma.TagSerialEnabled = false;
      }
      else
      {
        _ma.LabelReason = "Assign Provision Type";
        _ma.LabelRadioButtonProvideNormal = "Normal";
        _ma.LabelRadioButtonProvideTemporary = "Temp / Guest";
        _ma.RadioButton3Visible = false;
      }
      if (_ma.ShowDialog() == DialogResult.OK && _ma.IsValidData)
      {
        _result = true;

        // Old and new values are trimmed and nulls made empty, so whitespace-only changes do not
        // count.
        string _fullname = (_holderItem.FullName == null) ? string.Empty : _holderItem.FullName.Trim();
        string _address = (_holderItem.Address == null) ? string.Empty : _holderItem.Address.Trim();
        string _email = (_holderItem.Email == null) ? string.Empty : _holderItem.Email.Trim();
        string _phone = (_holderItem.Phone == null) ? string.Empty : _holderItem.Phone.Trim();

        string _maFirstName = (_ma.FirstName == null) ? string.Empty : _ma.FirstName.Trim();
        string _maLastName = (_ma.LastName == null) ? string.Empty : _ma.LastName.Trim();
        string _maAddress = (_ma.Address == null) ? string.Empty : _ma.Address.Trim();
        string _maEmail = (_ma.Email == null) ? string.Empty : _ma.Email.Trim();
        string _maPhone = (_ma.Phone == null) ? string.Empty : _ma.Phone.Trim();

        // The new full name is first and last name joined by a space, to compare with the stored
        // FullName.
        string _maFullname = _maFirstName + " " + _maLastName;
        // LastUpdateDate moves only when the name, address, email or phone really changed.
        if (_fullname != _maFullname || _address != _maAddress || _email != _maEmail || _phone != _maPhone)
        {
          _holderItem.LastUpdateDate = System.DateTime.Now;
        }

        _holderItem.FirstName = _ma.FirstName;
        _holderItem.LastName = _ma.LastName;
        _holderItem.Address = _ma.Address;
        _holderItem.Email = _ma.Email;
        _holderItem.Phone = _ma.Phone;

        // The holder's serial before the edit, empty when it had no tag.
        string _initialTagSerial = string.IsNullOrEmpty(_holderItem.TagName) ? string.Empty : _holderItem.TagName;

        string _finalTagSerial = _ma.TagSerial;

        // Choosing any return reason for a holder that had a tag means the tag is being returned,
        // so the target serial becomes empty.
        if (_ma.EditHolderInitialSerialMode == FormEditHolderDetails.EditHolderInitialSerialModeEnum.WithSerial)
        {
          if (_ma.RadioButtonUnProvideNormal || _ma.RadioButtonUnProvideLost || _ma.RadioButtonUnProvideBreak)
          {
            _finalTagSerial = string.Empty;
          }
        }

        // Example: holder with tag X returns it as Lost, giving final "" and initial X, so the
        // link closes as ReturnedLost and no new link is made. A holder without a tag given serial
        // Y disconnects nothing and connects Y.
        if (_finalTagSerial != _initialTagSerial)
        {
          if (_holderItem.HolderTag != null)
          {
            EnumCloseProvisionType provCloseType = EnumCloseProvisionType.ReturnedNormally;
            if (_ma.RadioButtonUnProvideBreak)
            {
              provCloseType = EnumCloseProvisionType.ReturnedBroken;
            }
            else if (_ma.RadioButtonUnProvideLost)
            {
              provCloseType = EnumCloseProvisionType.ReturnedLost;
            }
            DisconnectHolderAndTag(_holderItem, _holderItem.HolderTag.Tag, provCloseType);
          }
          if (_finalTagSerial != string.Empty)
          {
            EnumOpenProvisionType openProvisionType = _ma.RadioButtonProvideNormal ? EnumOpenProvisionType.Normal : EnumOpenProvisionType.Temporary;
            ConnectHolderToTag(_holderItem, _finalTagSerial, openProvisionType);
          }
        }
      }
      return _result;
    }

    /// <summary>
    /// Handles the dialog's tag button. For a new holder, or a holder without a tag, it detects a
    /// tag on the serial ports, fills the serial and port, validates it, and sets clearing tag data
    /// as the default. For a holder with a tag, it starts a return: the reason radio buttons are
    /// turned on with Normal preselected.
    /// </summary>
    private void HolderDetails_ReturnTagEvent(object sender, EventArgs e)
    {
      if (sender is FormEditHolderDetails fehd)
      {
        if ((fehd.HolderMode == FormEditHolderDetails.HolderModeEnum.Create) || ((fehd.HolderMode == FormEditHolderDetails.HolderModeEnum.Update) && (fehd.EditHolderInitialSerialMode == FormEditHolderDetails.EditHolderInitialSerialModeEnum.WithoutSerial)))
        {
          string _tagSerial, _tagPortName;
          bool _isDetected = DetectFirstTag(out _tagSerial, out _tagPortName);
          fehd.AssignmentLabelsVisible = _isDetected;
          if (_isDetected)
          {
            fehd.TagSerial = _tagSerial;
            fehd.PortName = _tagPortName;
            fehd.ErrorTagSerial = ValidTagForHolder(fehd.HolderId, fehd.TagSerial, fehd);
            fehd.AssignmentLabelsVisible = true;
            // Clearing the tag's history is the default for a freshly detected tag.
            fehd.RadioButtonDeleteTagDataYes = true;
          }
          else
          {
            fehd.TagSerial = string.Empty;
            fehd.PortName = string.Empty;
            fehd.AssignmentLabelsVisible = false; 
            MessageBox.Show("Tag was not found, make sure the cable is connected", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          }
        }
        else
        {
          fehd.TagRadioButtonsEnabled = true;
          fehd.RadioButtonUnProvideNormal = true;
          fehd.DeleteTagDataReasonIsVisible = true;
        }
      }
    }

    /// <summary>
    /// Keeps the radio buttons in step with the serial box. They are on when a serial is entered
    /// for a holder without a tag (new or existing), or when the serial is cleared for a holder
    /// with one. The prior state is captured first, so Normal is preselected only when the buttons
    /// switch on for an assignment.
    /// </summary>
    private void HolderDetails_SerialTextChangedEvent(object sender, EventArgs e)
    {
      if (!(sender is FormEditHolderDetails fehd))
      {
        return;
      }

      // The holder screen comes from the dialog's Tag, set in AddHolder or EditHolder.
      var ch = (fehd.Tag as CtrlHolderManagement);
      if (ch == null)
      {
        return;
      }
      var _previousTagRadioButtonsEnabled = fehd.TagRadioButtonsEnabled;

      Holder _holderItem = null;
      if (fehd.HolderId > 0)
      {
        _holderItem = ch.SelectedEntity as Holder;
      }

      fehd.TagRadioButtonsEnabled = (!string.IsNullOrEmpty(fehd.TagSerial) && (fehd.HolderId == 0 || (_holderItem != null && _holderItem.HolderTag == null))) || (string.IsNullOrEmpty(fehd.TagSerial) && _holderItem != null && _holderItem.HolderTag != null);

      if (((_holderItem == null) || ((_holderItem != null) && (_holderItem.HolderTag == null))) && !string.IsNullOrEmpty(fehd.TagSerial) && !_previousTagRadioButtonsEnabled && fehd.TagRadioButtonsEnabled)
      {
        fehd.RadioButtonProvideNormal = true;
      }

      // With no serial and the buttons off, both provide choices are cleared, so a stale choice is
      // not saved.
      if (string.IsNullOrEmpty(fehd.TagSerial) && !fehd.TagRadioButtonsEnabled)
      {
        fehd.RadioButtonProvideNormal = false;
        fehd.RadioButtonProvideTemporary = false;
      }
    }

    /// <summary>
    /// Live check as the first name changes; the same rule is applied again on final validation.
    /// </summary>
    private void ValidateHolderDetailsFirstName(object sender, EventArgs e)
    {
      if (sender is FormEditHolderDetails fehd)
      {
        fehd.ErrorFirstName = SetErrorForEmptyAttribute(fehd, fehd.FirstName, "First Name must have a Value.");
      }
    }

    private void ValidateHolderDetailsLastName(object sender, EventArgs e)
    {
      if (sender is FormEditHolderDetails fehd)
      {
        fehd.ErrorLastName = SetErrorForEmptyAttribute(fehd, fehd.LastName, "Last Name must have a Value.");
      }
    }

    /// <summary>
    /// Live check of the holder code: required, and unique among holders other than the one being
    /// edited.
    /// </summary>
    private void ValidateHolderDetailsUniqueCode(object sender, EventArgs e)
    {
      if (sender is FormEditHolderDetails holderDetails)
      {
        holderDetails.ErrorUniqueCode = SetErrorForEmptyAttribute(holderDetails, holderDetails.UniqueCode, "Holder Code must have a Value.");
        if (string.IsNullOrWhiteSpace(holderDetails.ErrorUniqueCode))
        {
          if ((_db.Holders.ToList().Where(holder => holder.HolderId != holderDetails.HolderId && holder.UniqueCode == holderDetails.UniqueCode)).Any())
          {
            holderDetails.ErrorUniqueCode = "Holder Code must be unique, the current Code is already used in another Holder.";
          }
        }
      }
    }

    private void ValidateHolderDetailsEmail(object sender, EventArgs e)
    {
      if (sender is FormEditHolderDetails fehd)
      {
        if (!IsValidEmail(fehd.Email))
        {
          fehd.ErrorEmail = "Email address is not valid";
        }
        else
        {
          fehd.ErrorEmail = string.Empty;
        }
      }
    }

    /// <summary>
    /// Deletes the selected holder after confirmation. A holder with a tag is refused until the tag
    /// is returned. Its provision history is removed with it.
    /// </summary>
    private void DeleteHolder(object sender, EventArgs e)
    {
      if (sender is CtrlHolderManagement ch)
      {
        Holder hold = ch.SelectedEntity as Holder;
        if (hold.HolderTag != null)
        {
          MessageBox.Show("This holder has a tag assigned." + Environment.NewLine + "The tag should be returned before deleting the holder.","Delete holder denied", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
        }

        if (MessageBox.Show("Are you sure you want to delete this holder?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          (ch.ListData as SortableBindingList<Holder>).Remove(hold);
          // All provisions for the holder, open or closed, are removed before the holder itself,
          // then one save commits both.
          _db.Provisions.RemoveRange(_db.Provisions.Where(prov => prov.HolderId == hold.HolderId).ToList());
          _db.Holders.Remove(hold);
          _db.SaveChanges();
        }
      }
    }

    /// <summary>
    /// Imports holders from a tab-delimited file in the same way as Presentor_ImportEvent, plus an
    /// optional seventh column with a tag serial that is linked with a Normal provision. Only a
    /// missing or already stored code is reported.
    /// </summary>
    private void ImportHolderTagsAndAssignments(CtrlHolderManagement ch)
    {
      StringBuilder _instructionsBuilder = new StringBuilder("Import Data should contain 3 - 6 Tab Delimeted Columns per one line, starting from line 2 (The First Line contains the column headers, and the First Line must not be empty).");
      _instructionsBuilder.AppendLine();
      _instructionsBuilder.AppendLine();
      _instructionsBuilder.AppendLine("1 - First Name (Mandatory). 2 - Last Name (Mandatory). 3 - Unique Code (Mandatory). 4 - Address. 5 - Email. 6 - Phone.");
      _instructionsBuilder.AppendLine();
      _instructionsBuilder.AppendLine("This Format of the data can be created from Excel by saving the Excel as Text (Tab Delimited).");
      MessageBox.Show(_instructionsBuilder.ToString(), "Import Holders Instructions", MessageBoxButtons.OK, MessageBoxIcon.Information);

      // Nothing happens if the file dialog is cancelled.
      OpenFileDialog dialog = new OpenFileDialog();
      if (dialog.ShowDialog() == DialogResult.OK)
      {
        StringBuilder _sb = new StringBuilder();

        List<string> lines = new List<string>();
        bool _isExceptionExist = false;
        try
        {
          using (FileStream fs = File.Open(dialog.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
          using (StreamReader sr = new StreamReader(fs))
          {
            string line;
            while ((line = sr.ReadLine()) != null)
            {
              lines.Add(line);
            }
          }
        }
        catch (IOException)
        {
          _isExceptionExist = true;
        }
        if (_isExceptionExist)
        {
          _sb.AppendLine("Could not open the specified file. Make sure that the Import file is not currently opened by Excel, Notepad or any other application.");
        }
        else
        {
          for (int i = 1; i < lines.Count; i++)
          {
            if (!string.IsNullOrWhiteSpace(lines[i]))
            {
              string[] _lineData = lines[i].Split(new string[] { "\t" }, StringSplitOptions.None);

              string _firstName = string.Empty;
              if (_lineData != null && _lineData.Count() >= 1)
              {
                _firstName = _lineData[0];
              }
              string _lastName = string.Empty;
              if (_lineData != null && _lineData.Count() >= 2)
              {
                _lastName = _lineData[1];
              }
              string _uniqueCode = string.Empty;
              if (_lineData != null && _lineData.Count() >= 3)
              {
                _uniqueCode = _lineData[2];
              }
              string _address = string.Empty;
              if (_lineData != null && _lineData.Count() >= 4)
              {
                _address = _lineData[3];
              }
              string _email = string.Empty;
              if (_lineData != null && _lineData.Count() >= 5)
              {
                _email = _lineData[4];
              }
              string _phone = string.Empty;
              if (_lineData != null && _lineData.Count() >= 6)
              {
                _phone = _lineData[5];
              }
              string _tagName = string.Empty;
              // A seventh column, when present, is the tag serial to link.
              if (_lineData != null && _lineData.Count() >= 7)
              {
                _tagName = _lineData[6];
              }

              string _errorUniqueCode = null;
              if (string.IsNullOrWhiteSpace(_uniqueCode))
              {
                _errorUniqueCode = "Holder must have a Code.";
              }

              string _errorHolderId = null;
              if (string.IsNullOrWhiteSpace(_errorUniqueCode))
              {
                // The code is checked against stored holders only.
                if ((_db.Holders.ToList().Where(holder => holder.UniqueCode == _uniqueCode)).Any())
                {
                  _errorHolderId = "Holder Id" + _uniqueCode + " must be unique, the current Id is already used by another Holder.";
                }
              }

              if (!string.IsNullOrWhiteSpace(_errorUniqueCode))
              {
                _sb.AppendLine(_errorUniqueCode);
              }
              if (!string.IsNullOrWhiteSpace(_errorHolderId))
              {
                _sb.AppendLine(_errorHolderId);
              }

              Holder _holder = null;

              _holder = new Holder();
              _holder.UniqueCode = _uniqueCode;
              _holder.FirstName = _firstName;
              _holder.LastName = _lastName;
              _holder.Created = DateTime.Now;
              _holder.LastUpdateDate = System.DateTime.Now;
              _holder.Address = _address;
              _holder.Email = _email;
              _holder.Phone = _phone;
              _db.Holders.Add(_holder);
              (ch.ListData as SortableBindingList<Holder>).Add(_holder);
              if (!string.IsNullOrWhiteSpace(_tagName))
              {
                ConnectHolderToTag(_holder, _tagName, EnumOpenProvisionType.Normal);
              }
            }
          }
          // All rows are saved together after the loop.
          _db.SaveChanges();
        }

        if (_sb.Length > 0)
        {
          MessageBox.Show(_sb.ToString(), "Errors", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }

    /// <summary>
    /// Imports holders from a tab-delimited text file whose first line is headers. Each later
    /// non-blank line gives first name, last name and code (required), then optional address, email
    /// and phone. Rows with errors are skipped and their messages collected; the rest are added and
    /// saved in one go.
    /// </summary>
    private void Presentor_ImportEvent(object sender, EventArgs e)
    {
      if (sender is CtrlHolderManagement ch)
      {
        StringBuilder _instructionsBuilder = new StringBuilder("Import Data should contain 3 - 6 Tab Delimeted Columns per one line, starting from line 2 (The First Line contains the column headers, and the First Line must not be empty).");
        _instructionsBuilder.AppendLine();
        _instructionsBuilder.AppendLine();
        _instructionsBuilder.AppendLine("1 - First Name (Mandatory). 2 - Last Name (Mandatory). 3 - Unique Code (Mandatory). 4 - Address. 5 - Email. 6 - Phone.");
        _instructionsBuilder.AppendLine();
        _instructionsBuilder.AppendLine("This Format of the data can be created from Excel by saving the Excel as Text (Tab Delimited).");
        MessageBox.Show(_instructionsBuilder.ToString(), "Import Holders Instructions", MessageBoxButtons.OK, MessageBoxIcon.Information);

        OpenFileDialog dialog = new OpenFileDialog();
        if (dialog.ShowDialog() == DialogResult.OK)
        {
          StringBuilder _sb = new StringBuilder();

          List<string> lines = new List<string>();
          bool _isExceptionExist = false;
          try
          {
            // FileShare.ReadWrite lets the file be read while another program still has it open;
            // any IOException falls back to one message.
            using (FileStream fs = File.Open(dialog.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader sr = new StreamReader(fs))
            {
              string line;
              while ((line = sr.ReadLine()) != null)
              {
                lines.Add(line);
              }
            }
          }
          catch (IOException)
          {
            _isExceptionExist = true;
          }
          if (_isExceptionExist)
          {
            _sb.AppendLine("Could not open the specified file. Make sure that the Import file is not currently opened by Excel, Notepad or any other application.");
          }
          else
          {
            // Index 0 is the header line and is skipped; blank lines are ignored.
            for (int i = 1; i < lines.Count; i++)
            {
              if (!string.IsNullOrWhiteSpace(lines[i]))
              {
                // Empty entries are kept, so a blank column does not shift later ones; for example
                // "Ann\tLee\tC01" gives three fields, and address, email and phone stay empty.
                string[] _lineData = lines[i].Split(new string[] { "\t" }, StringSplitOptions.None);

                string _firstName = string.Empty;
                if (_lineData != null && _lineData.Count() >= 1)
                {
                  _firstName = _lineData[0];
                }
                string _lastName = string.Empty;
                if (_lineData != null && _lineData.Count() >= 2)
                {
                  _lastName = _lineData[1];
                }
                string _uniqueCode = string.Empty;
                if (_lineData != null && _lineData.Count() >= 3)
                {
                  _uniqueCode = _lineData[2];
                }
                string _address = string.Empty;
                if (_lineData != null && _lineData.Count() >= 4)
                {
                  _address = _lineData[3];
                }
                string _email = string.Empty;
                if (_lineData != null && _lineData.Count() >= 5)
                {
                  _email = _lineData[4];
                }
                string _phone = string.Empty;
                if (_lineData != null && _lineData.Count() >= 6)
                {
                  _phone = _lineData[5];
                }

                string _errorUniqueCode = null;
                if (string.IsNullOrWhiteSpace(_uniqueCode))
                {
                  _errorUniqueCode = "Holder must have a Code.";
                }

                string _errorFirstName = null;
                if (string.IsNullOrWhiteSpace(_firstName))
                {
                  _errorFirstName = "Holder must have a First Name.";
                }

                string _errorLastName = null;
                if (string.IsNullOrWhiteSpace(_lastName))
                {
                  _errorLastName = "Holder must have a Last Name.";
                }

                string _errorHolderId = null;
                if (string.IsNullOrWhiteSpace(_errorUniqueCode))
                {
                  // Holders.Local includes holders added earlier in this import but not yet saved,
                  // so a code repeated inside the file is caught as well as one already stored.
                  if ((_db.Holders.ToList().Concat(_db.Holders.Local).Where(holder => holder.UniqueCode == _uniqueCode)).Any())
                  {
                    _errorHolderId = "Holder Id" + _uniqueCode + " must be unique, the current Id is already used by another Holder.";
                  }
                }

                if (!string.IsNullOrWhiteSpace(_errorFirstName))
                {
                  _sb.AppendLine(_errorFirstName);
                }
                if (!string.IsNullOrWhiteSpace(_errorLastName))
                {
                  _sb.AppendLine(_errorLastName);
                }
                if (!string.IsNullOrWhiteSpace(_errorUniqueCode))
                {
                  _sb.AppendLine(_errorUniqueCode);
                }
                if (!string.IsNullOrWhiteSpace(_errorHolderId))
                {
                  _sb.AppendLine(_errorHolderId);
                }

                // A row is added only when it has no error; no email check is made on import.
                if (string.IsNullOrWhiteSpace(_errorFirstName)
                    && string.IsNullOrWhiteSpace(_errorLastName)
                    && string.IsNullOrWhiteSpace(_errorUniqueCode)
                    && string.IsNullOrWhiteSpace(_errorHolderId)
                  )
                {
                  Holder _holder = new Holder();
                  _holder.UniqueCode = _uniqueCode;
                  _holder.FirstName = _firstName;
                  _holder.LastName = _lastName;
                  _holder.Created = System.DateTime.Now;
                  _holder.LastUpdateDate = System.DateTime.Now;
                  _holder.Address = _address;
                  _holder.Email = _email;
                  _holder.Phone = _phone;
                  _db.Holders.Add(_holder);
                  (ch.ListData as SortableBindingList<Holder>).Add(_holder);
                }
              }
            }
            // One save covers every accepted row.
            _db.SaveChanges();
          }

          if (_sb.Length > 0)
          {
            MessageBox.Show(_sb.ToString(), "Errors", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
      }
    }

    /// <summary>
    /// Reads a tag's contact history for the chosen date range and fills the inspection grids. Each
    /// step runs only while isValid is still true, and a warning is shown at the end unless both
    /// the search and the contact loading succeeded.
    /// </summary>
    private async void SearchInspection(object sender, EventArgs e)
    {
      if (sender is CtrlInspectionManagement cim)
      {
        var serial = cim.Serial;
        var startDate = cim.StartDate;
        var endDate = cim.EndDate;
        // The end date is stretched to the last millisecond of its day, so a time of 14:30 becomes
        // 23:59:59.999 that day and the whole day is included.
        endDate = endDate.Date;
        endDate = endDate.AddDays(1);
        endDate = endDate.AddMilliseconds(-1);

        var errorMessage = string.Empty;
        // A new model replaces the old one, so row selection and export use this search's results.
        _inspectionManagementModel = new InspectionManagementModel(_db);
        // The serial must match a stored tag exactly; otherwise the search stops with "Tag does
        // not exist".
        if (_db.Tags.ToList().Where(tagFilter => tagFilter.Serial == serial).FirstOrDefault() == null)
        {
          errorMessage = "Tag does not exist";
        }

        // Both grids are emptied first, so old results never mix with new ones.
        var holderRows = cim.ListData as SortableBindingList<InspectedTagHoldersDataEntity>;
        holderRows?.Clear();
        var contactRows = cim.ListDataContactInfo as SortableBindingList<ContactBetweenTagsDataEntity>;
        contactRows?.Clear();
        bool isValid = string.IsNullOrEmpty(errorMessage);
        bool validContacts = false;
        if (isValid)
        {
          HistoryReport[] historyToday = null;
          HistoryReport[] history = null;
          try
          {
            // Reads today's history, then the range; if the second read times out, today's data is
            // still kept.
            historyToday = await cim.SearchContactHistoryAsync();
            history = await cim.SearchContactHistoryAsync(startDate, endDate);
          }
          catch (TimeoutException) // Ignore Timeout Exceptions
          {
            // A timeout is fatal only when neither read returned any records.
            if (historyToday == null || historyToday.Length == 0)
            {
              if (history == null || history.Length == 0)
              {
                isValid = false;
                errorMessage = "The Tag does not have history";
              }
            }
          }
          catch (Exception ex) // Any other exceptions
          {
            // Any other failure stops the search and shows the exception text.
            isValid = false;
            errorMessage = "Error Found Reading the Tag: " + ex.ToString();
          }

          // Null results become empty arrays, so the model always gets arrays.
          if (historyToday == null)
          {
            historyToday = new HistoryReport[0];
          }
          if (history == null)
          {
            history = new HistoryReport[0];
          }

          List<HistoryReport> hardwareHistoryReport = null;
          if (isValid)
          {
            // Today's records are merged with the range history before loading.
            hardwareHistoryReport = _inspectionManagementModel.AddAndCompressHistoryReportOfToday(history, historyToday);
          }

          if (isValid)
          {
            // Sets validContacts and may replace errorMessage with the model's own message.
            validContacts = _inspectionManagementModel.LoadTagHardwareData(serial, hardwareHistoryReport, out errorMessage);
          }

          SortableBindingList<InspectedTagHoldersDataEntity> _contacts = null;
          if (isValid)
          {
            _contacts = _inspectionManagementModel.BuildInspectionManagementDisplayDataFromHardwareForMultipleHolders(serial, startDate, endDate);
            cim.ListData = _contacts;
          }

          // An empty result counts as having no history.
          if (isValid && _contacts.Count == 0)
          {
            isValid = false;
            errorMessage = "The Tag does not have history";
          }
        }

        if (!isValid || !validContacts)
        {
          MessageBox.Show(errorMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
      }
    }

    /// <summary>
    /// Shows contacts for the chosen holder row, using the model from the latest search.
    /// </summary>
    private void Presentor_HolderInfoSelectedRowChangedEvent(object sender, EventArgs e)
    {
      if (sender is CtrlInspectionManagement cim)
      {
        InspectedTagHoldersDataEntity _record = cim.SelectedEntity as InspectedTagHoldersDataEntity;
        if (_record != null)
        {
          cim.ListDataContactInfo = _inspectionManagementModel.LoadContactsInfoForInspectedHolder(_record);
        }
      }
    }

    /// <summary>
    /// Writes the latest search's data to the chosen file; on partial success the model's errors
    /// are listed.
    /// </summary>
    private void InspectionManagement_ExportEvent(object sender, EventArgs e)
    {
      if (sender is CtrlInspectionManagement ci)
      {
        string _errors = null;

        string _fileName = ci.FileName;

        bool _isSucceeded = _inspectionManagementModel.Export(out _errors, _fileName);

        if (_isSucceeded)
        {
          MessageBox.Show("Export Finished Successfully.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        else
        {
          MessageBox.Show("Export Finished Partially. The Errors found are: " + Environment.NewLine + _errors);
        }
      }
    }

    /// <summary>
    /// Imports merge data from the chosen file into the shared context through a new model, and
    /// reports success or the errors.
    /// </summary>
    private void MergeData_ImportEvent(object sender, EventArgs e)
    {
      if (sender is CtrlMergeData cmd)
      {
        string _errors = null;
        MergeDataModel _mergeDataModel = new MergeDataModel(cmd.FileName, _db);
        bool _isSucceeded = _mergeDataModel.Import(out _errors);
        if (_isSucceeded)
        {
          MessageBox.Show("Import Finished Successfully.");
        }
        else
        {
          MessageBox.Show("Import Finished Partially. The Errors found are: " + Environment.NewLine + _errors);
        }
      }
    }

    /// <summary>
    /// Exports the context's data to the chosen file through a new model, and reports success or
    /// the errors.
    /// </summary>
    private void MergeData_ExportEvent(object sender, EventArgs e)
    {
      if (sender is CtrlMergeData cmd)
      {
        string _errors = null;
        MergeDataModel _mergeDataModel = new MergeDataModel(cmd.FileName, _db);
        bool _isSucceeded = _mergeDataModel.Export(out _errors);

        if (_isSucceeded)
        {
          MessageBox.Show("Export Finished Successfully.");
        }
        else
        {
          MessageBox.Show("Export Finished Partially. The Errors found are: " + Environment.NewLine + _errors);
        }
      }
    }

    /// <summary>
    /// First wizard step: detects a tag and stores its serial and port in the wizard fields. A tag
    /// already linked to a holder goes to the details step; an unlinked one goes to the
    /// holder-choice step; no tag shows the step's error label.
    /// </summary>
    private void ProvisionTagInspected_NextEvent(object sender, EventArgs e)
    {
      if (DetectFirstTag(out _firstHardwareSerialIdDetected, out _firstHardwareSerialPortNameDetected))
      {
        (_currentProvisionControl as CtrlProvisionTagInspected).LabelErrorVisible = false;
        // A lost or broken tag is refused here, as the holder form refuses it.
        Tag _detectedTag = _db.Tags.Where(tag => tag.Serial == _firstHardwareSerialIdDetected).FirstOrDefault();
        if (_detectedTag != null && (_detectedTag.TagState == EnumTagState.Lost || _detectedTag.TagState == EnumTagState.Broken))
        {
          MessageBox.Show("This Tag is " + _detectedTag.TagState.ToString().ToLower() + " so it cannot be assigned.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        else if (_db.HolderTags.Where(ht => ht.Tag.Serial == _firstHardwareSerialIdDetected).Any())
        {
          // A HolderTag row with this serial means the tag is already assigned.
          OpenProvisionTagExistingHolderAssignmentDetailsEvent?.Invoke(sender, e);
        }
        else
        {
          OpenProvisionTagHolderNotAssignedEvent?.Invoke(sender, e);
        }
      }
      else
      {
        (_currentProvisionControl as CtrlProvisionTagInspected).LabelErrorVisible = true;
      }
    }

    /// <summary>
    /// Back returns to the first wizard step.
    /// </summary>
    private void ProvisionTagExistingHolderAssignmentDetails_BackEvent(object sender, EventArgs e)
    {
      OpenProvisionTagInspectedEvent?.Invoke(sender, e);
    }

    /// <summary>
    /// Exit also returns to the first wizard step.
    /// </summary>
    private void ProvisionTagExistingHolderAssignmentDetails_ExitEvent(object sender, EventArgs e)
    {
      ProvisionTagExistingHolderAssignmentDetails_BackEvent(sender, e);
    }

    /// <summary>
    /// Goes to create-new-holder or select-existing-holder, as chosen on the current step.
    /// </summary>
    private void ProvisionTagHolderNotAssigned_NextEvent(object sender, EventArgs e)
    {
      if ((_currentProvisionControl as CtrlProvisionTagHolderNotAssigned).ToCreateNewHolder)
      {
        OpenProvisionTagCreateNewHolderEvent?.Invoke(sender, e);
      }
      else
      {
        OpenProvisionTagSelectExistingHolderEvent?.Invoke(sender, e);
      }
    }

    private void ProvisionTagHolderNotAssigned_BackEvent(object sender, EventArgs e)
    {
      OpenProvisionTagInspectedEvent?.Invoke(sender, e);
    }

    private void CtrlProvisionTagFinalOkStep_ExitEvent(object sender, EventArgs e)
    {
      OpenProvisionTagInspectedEvent?.Invoke(sender, e);
    }

    /// <summary>
    /// Lists holders without a tag whose full name or code contains the search text, ignoring case;
    /// "*" lists all of them. A blank search term lists none.
    /// </summary>
    private void CtrlProvisionTagSelectExistingHolder_SearchEvent(object sender, EventArgs e)
    {
      SortableBindingList<HolderBasicFieldsDataEntity> _holders = new SortableBindingList<HolderBasicFieldsDataEntity>();
      var _currentCtrl = (_currentProvisionControl as CtrlProvisionTagSelectExistingHolder);
      string _searchFilter = (_currentCtrl.SearchTerm == "*") ? string.Empty : _currentCtrl.SearchTerm;
      if (_searchFilter != null)
      {
        _searchFilter = _searchFilter.ToUpper();
      }
      // The blank-term check is inside the query, so an empty or whitespace term returns no
      // holders at all.
      _db.Holders.Where(hol => hol.HolderTag == null && !string.IsNullOrWhiteSpace(_currentCtrl.SearchTerm)).ToList().ForEach(holder =>
      {
        if ((_currentCtrl.SearchTerm == "*") || (holder.FullName.ToUpper().Contains(_searchFilter)) || (holder.UniqueCode.ToUpper().Contains(_searchFilter)))
        {
          HolderBasicFieldsDataEntity _holderInfo = new HolderBasicFieldsDataEntity();
          _holderInfo.HolderId = holder.HolderId;
          _holderInfo.HolderName = holder.FullName;
          _holderInfo.HolderUniqueCode = holder.UniqueCode;
          _holders.Add(_holderInfo);
        }
      });

      // Results are sorted by holder name.
      _holders = new SortableBindingList<HolderBasicFieldsDataEntity>(_holders.OrderBy(ho => ho.HolderName).ToList());
      _currentCtrl.ListData = _holders;
    }

    /// <summary>
    /// Stores the chosen existing holder, the provision type and the clear-history option, builds
    /// the confirmation text, and moves to the confirmation step; with no row selected, it only
    /// shows an error.
    /// </summary>
    private void CtrlProvisionTagSelectExistingHolder_SelectEvent(object sender, EventArgs e)
    {
      var _currentCtrl = (_currentProvisionControl as CtrlProvisionTagSelectExistingHolder);
      if (_currentCtrl.SelectedHolder == null)
      {
        MessageBox.Show("Holder was not selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      else
      {
        var holderBasicfields = _currentCtrl.SelectedHolder as HolderBasicFieldsDataEntity;
        // The full Holder entity is loaded by the id from the selected row.
        _holderInWizardToAssignToTag = _db.Holders.Where(hol => hol.HolderId == holderBasicfields.HolderId).FirstOrDefault();
        _aboutToBeAssignedMessage = "Tag  " + _firstHardwareSerialIdDetected + "  is going to be assigned to " + _holderInWizardToAssignToTag.FullName + ".";
        _wizardStepToConnectToHolder = WizardStepToConnectToHolder.AssignToExistingHolder;
        _openProvisionTypeInWizard = _currentCtrl.IsAssignmentReasonNormal ? EnumOpenProvisionType.Normal : EnumOpenProvisionType.Temporary;
        _deleteTagDataInWizardAssignment = _currentCtrl.IsDeleteTagDataRequired;
        OpenProvisionTagIsGoingToBeAssignedEvent?.Invoke(sender, e);
      }
    }

    /// <summary>
    /// Back returns to the holder-choice step.
    /// </summary>
    private void CtrlProvisionTagSelectExistingHolder_BackEvent(object sender, EventArgs e)
    {
      OpenProvisionTagHolderNotAssignedEvent?.Invoke(sender, e);
    }

    /// <summary>
    /// Live first-name check on the wizard's create step; it reads the current step control, not
    /// the sender.
    /// </summary>
    private void CtrlProvisionTagCreateNewHolderValidateFirstName(object sender, EventArgs e)
    {
      var _currentCtrl = (_currentProvisionControl as CtrlProvisionTagCreateNewHolder);
      _currentCtrl.ErrorFirstName = (string.IsNullOrWhiteSpace(_currentCtrl.FirstName)) ? "First name must have a Value." : string.Empty;
    }

    private void CtrlProvisionTagCreateNewHolderValidateLastName(object sender, EventArgs e)
    {
      var _currentCtrl = (_currentProvisionControl as CtrlProvisionTagCreateNewHolder);
      _currentCtrl.ErrorLastName = (string.IsNullOrWhiteSpace(_currentCtrl.LastName)) ? "Last name must have a Value." : string.Empty;
    }

    /// <summary>
    /// Live code check: required, and unique among all holders, since this holder is new.
    /// </summary>
    private void CtrlProvisionTagCreateNewHolderValidateUniqueCode(object sender, EventArgs e)
    {
      var _currentCtrl = (_currentProvisionControl as CtrlProvisionTagCreateNewHolder);
      _currentCtrl.ErrorUniqueCode = (string.IsNullOrWhiteSpace(_currentCtrl.UniqueCode)) ? "Holder code must have a Value." : string.Empty;
      if (string.IsNullOrWhiteSpace(_currentCtrl.ErrorUniqueCode))
      {
        if ((_db.Holders.ToList().Where(holder => holder.UniqueCode == _currentCtrl.UniqueCode)).Any())
        {
          _currentCtrl.ErrorUniqueCode = "Holder Code must be unique, the current Code is already used in another Holder.";
        }
      }
    }

    private void CtrlProvisionTagCreateNewHolderValidateEmail(object sender, EventArgs e)
    {
      var _currentCtrl = (_currentProvisionControl as CtrlProvisionTagCreateNewHolder);
      bool isValid = IsValidEmail(_currentCtrl.Email);
      _currentCtrl.ErrorEmail = (isValid) ? string.Empty : "Email address is not valid";
    }

    /// <summary>
    /// Validates the create step in full. When everything passes, it builds the new holder in
    /// memory only and moves to confirmation. The holder is added to the context only once the
    /// assignment is confirmed, so Back or a failed clock write leaves nothing in the database.
    /// </summary>
    private void CtrlProvisionTagCreateNewHolder_AssignEvent(object sender, EventArgs e)
    {
      _wizardStepToConnectToHolder = WizardStepToConnectToHolder.CreateNewHolder;
      var _currentCtrl = (_currentProvisionControl as CtrlProvisionTagCreateNewHolder);

      _currentCtrl.ErrorUniqueCode = (string.IsNullOrWhiteSpace(_currentCtrl.UniqueCode)) ? "Holder code must have a Value." : string.Empty;
      _currentCtrl.ErrorFirstName = (string.IsNullOrWhiteSpace(_currentCtrl.FirstName)) ? "First name must have a Value." : string.Empty;
      _currentCtrl.ErrorLastName = (string.IsNullOrWhiteSpace(_currentCtrl.LastName)) ? "Last name must have a Value." : string.Empty;
      // Uniqueness is checked only when a code was entered.
      if (string.IsNullOrWhiteSpace(_currentCtrl.ErrorUniqueCode)) {
        bool _exists = (_db.Holders.ToList().Where(holder => holder.UniqueCode == _currentCtrl.UniqueCode)).Any();
        _currentCtrl.ErrorUniqueCode = _exists ? "Holder Code must be unique, the current code is already used by another Holder." : string.Empty;
      }
      bool isValid = IsValidEmail(_currentCtrl.Email);
      _currentCtrl.ErrorEmail = (isValid) ? string.Empty : "Email is not valid.";
      if (string.IsNullOrWhiteSpace(_currentCtrl.ErrorUniqueCode) &&
          string.IsNullOrWhiteSpace(_currentCtrl.ErrorFirstName) &&
          string.IsNullOrWhiteSpace(_currentCtrl.ErrorLastName) &&
          string.IsNullOrWhiteSpace(_currentCtrl.ErrorEmail))
      {
        _holderInWizardToAssignToTag = new Holder();
        _holderInWizardToAssignToTag.FirstName = _currentCtrl.FirstName;
        _holderInWizardToAssignToTag.LastName = _currentCtrl.LastName;
        _holderInWizardToAssignToTag.UniqueCode = _currentCtrl.UniqueCode;
        _holderInWizardToAssignToTag.Address = _currentCtrl.Address;
        _holderInWizardToAssignToTag.Email = _currentCtrl.Email;
        _holderInWizardToAssignToTag.Phone = _currentCtrl.Phone;
        _holderInWizardToAssignToTag.Created = System.DateTime.Now;
        _holderInWizardToAssignToTag.LastUpdateDate = _holderInWizardToAssignToTag.Created;

        // Normal when its radio button is set, otherwise Temporary.
        _openProvisionTypeInWizard = _currentCtrl.RadioButtonReasonNormal ? EnumOpenProvisionType.Normal : EnumOpenProvisionType.Temporary;
        _deleteTagDataInWizardAssignment = _currentCtrl.IsDeleteTagDataRequired;

        _aboutToBeAssignedMessage = "Tag  " + _firstHardwareSerialIdDetected + "  is going to be assigned to " + _holderInWizardToAssignToTag.FullName + ".";
        _wizardStepToConnectToHolder = WizardStepToConnectToHolder.CreateNewHolder;
        OpenProvisionTagIsGoingToBeAssignedEvent?.Invoke(sender, e);
      }
    }

    /// <summary>
    /// Back returns to the holder-choice step.
    /// </summary>
    private void CtrlProvisionTagCreateNewHolder_BackEvent(object sender, EventArgs e)
    {
      OpenProvisionTagHolderNotAssignedEvent?.Invoke(sender, e);
    }

    /// <summary>
    /// Returns to whichever step led here; going back to create keeps the typed values.
    /// </summary>
    private void ProvisionTagIsGoingToBeAssigned_BackEvent(object sender, EventArgs e)
    {
      if (_wizardStepToConnectToHolder == WizardStepToConnectToHolder.CreateNewHolder)
      {
        emptyWizardCreateNewholderFields = false;
        OpenProvisionTagCreateNewHolderEvent?.Invoke(sender, e);
      }
      else
      {
        OpenProvisionTagSelectExistingHolderEvent?.Invoke(sender, e);
      }
    }

    /// <summary>
    /// Confirms the assignment. It first writes the tag's clock through the detected port, clearing
    /// history if asked. Only if that works is the new holder inserted (create branch) and the link
    /// saved. Either way the result step follows with a fitting message.
    /// </summary>
    private void ProvisionTagIsGoingToBeAssigned_NextEvent(object sender, EventArgs e)
    {
      bool _result = TrySetTagRTC(_firstHardwareSerialPortNameDetected, _deleteTagDataInWizardAssignment);
      _isFinalResultMessageForOkButtonAnError = !_result;
      if (_result)
      {
        // A new holder is saved before linking, so its HolderId is set when ConnectHolderToTag
        // copies it.
        if (_wizardStepToConnectToHolder == WizardStepToConnectToHolder.CreateNewHolder)
        {
          _db.Holders.Add(_holderInWizardToAssignToTag);
          _db.SaveChanges();
        }
        ConnectHolderToTag(_holderInWizardToAssignToTag, _firstHardwareSerialIdDetected, _openProvisionTypeInWizard);
        // Saves the link and the open provision added by ConnectHolderToTag.
        _db.SaveChanges();
        _finalResultMessageForOkButton = "Tag  " + _firstHardwareSerialIdDetected + "  was assigned to " + _holderInWizardToAssignToTag.FullName + ".";
      }
      else
      {
        _finalResultMessageForOkButton = "Tag " + _firstHardwareSerialIdDetected + " could not write its RTC.";
      }
      OpenProvisionTagFinalOkStepEvent?.Invoke(sender, e);
    }

    /// <summary>
    /// Opens the port at 115200 baud with one-second read and write timeouts. It optionally clears
    /// the tag's history, then sets its clock to the given time, waiting 600 ms after each command.
    /// Any exception gives false. The port is closed and the cursor reset whatever happens.
    /// </summary>
    private bool TrySetTagRTC(string portName, DateTime date, bool deleteTagHistory)
    {
      using (var port = new System.IO.Ports.SerialPort() { BaudRate = 115200, ReadTimeout = 1000, WriteTimeout = 1000 })
      {
        try
        {
          port.PortName = portName;
          port.Open();
          // A wait cursor shows during the command waits.
          Cursor.Current = Cursors.WaitCursor;
          if (deleteTagHistory)
          {
            CommandHandler.ClearAllHistoryData(port);
            SleepWithDoEvents(600);
          }
          // The waits keep the UI responsive through SleepWithDoEvents.
          CommandHandler.SetRTC(port, date);
          SleepWithDoEvents(600);
          return true;
        }
        catch (Exception)
        {
          return false;
        }
        finally
        {
          // Cleanup errors are swallowed, so the true or false result is kept.
          try
          {
            if (port.IsOpen)
            {
              port.Close();
            }
            Cursor.Current = Cursors.Default;
          }
          catch { }
        }
      }
    }


    /// <summary>
    /// Sets the tag's clock to the current local time.
    /// </summary>
    private bool TrySetTagRTC(string portName, bool deleteTagHistory)
    {
      return TrySetTagRTC(portName, System.DateTime.Now, deleteTagHistory);
    }

    /// <summary>
    /// Scans for tags and returns the first one found; when none is found it returns false with
    /// both outputs empty.
    /// </summary>
    private bool DetectFirstTag(out string serialId, out string portName)
    {
      bool _result = false;

      serialId = string.Empty;
      portName = string.Empty;
      TagDetector _td = new TagDetector();

      _td.DetectTags();

      // With several tags attached, only the first reported one is used.
      if (_td.Tags.Length > 0)
      {
        serialId = _td.Tags[0].TagId;
        portName = _td.Tags[0].PortName;
        _result = true;
      }

      return _result;
    }

    /// <summary>
    /// Waits about msec milliseconds in tick-sized sleeps, pumping UI messages after each. The
    /// count is msec / tick with integer division, so 600 ms gives six 100 ms sleeps, 650 also
    /// gives six, and anything below one tick does not wait at all.
    /// </summary>
    void SleepWithDoEvents(int msec, int tick = 100)
    {
      for (int i = 0; i < msec / tick; i++)
      {
        Thread.Sleep(tick);
        Application.DoEvents();
      }
    }

    #endregion Event Handlers
  }
}
