/*
 * Serializable group of auxiliary devices with a name, a description, five word slots and five
 * matching word-detail slots. The constructor fills both slot lists to five entries, so code that
 * indexes slots 0 to 4 finds an entry on a fresh group.
 */
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using System;
using System.Collections.Generic;

namespace Teldalia.Common.Client
{
  [Serializable]
  public class DigitalBoardGroup
  {
    private string _groupName = string.Empty;
    private string _groupDescription = string.Empty;
    private List<AuxiliaryDevice> _groupMember = new List<AuxiliaryDevice>();
    private SortedBindingList<string> _words = new SortedBindingList<string>();
    private List<DigitalBoardWordDetail> _wordDetails = new List<DigitalBoardWordDetail>();

    public DigitalBoardGroup()
    {
      // These assignments repeat the field initializers; _words keeps its initializer instance and
      // receives the five empty strings below.
      this._groupName = string.Empty;
      this._groupDescription = string.Empty;
      this._groupMember = new List<AuxiliaryDevice>();
      this._wordDetails = new List<DigitalBoardWordDetail>();
      for (int index = 0; index < 5; ++index)
        this._words.Add(string.Empty);
      // Each of the five detail slots holds its own instance, so a change through one slot
      // does not show in the others.
      for (int index = 0; index < 5; ++index)
      {
        DigitalBoardWordDetail boardWordDetail = new DigitalBoardWordDetail();
        this._wordDetails.Add(boardWordDetail);
      }
    }

    public string GroupName
    {
      get
      {
        return this._groupName;
      }
      set
      {
        this._groupName = value;
      }
    }

    public string GroupDescription
    {
      get
      {
        return this._groupDescription;
      }
      set
      {
        this._groupDescription = value;
      }
    }

    public List<AuxiliaryDevice> GroupMember
    {
      get
      {
        return this._groupMember;
      }
      set
      {
        this._groupMember = value;
      }
    }

    /// <summary>
    /// The list setters replace the whole list, with no check that it still holds five entries.
    /// </summary>
    public SortedBindingList<string> Words
    {
      get
      {
        return this._words;
      }
      set
      {
        this._words = value;
      }
    }

    public List<DigitalBoardWordDetail> WordDetails
    {
      get
      {
        return this._wordDetails;
      }
      set
      {
        this._wordDetails = value;
      }
    }
  }
}
