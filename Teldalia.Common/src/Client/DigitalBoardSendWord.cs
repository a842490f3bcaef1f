/*
 * Carries a digital board id, starting at 0, and five word lines, each starting as an empty
 * string, as one serializable unit.
 */
using Teldalia.Common.Generic;
using System;

namespace Teldalia.Common.Client
{
  [Serializable]
  public class DigitalBoardSendWord
  {
    private int digitalBoardID;
    private SortedBindingList<string> words;

    public DigitalBoardSendWord()
    {
      this.digitalBoardID = 0;
      this.words = new SortedBindingList<string>();
      for (int index = 0; index < 5; ++index)
        this.words.Add(string.Empty);
    }

    public int DigitalBoardID
    {
      get
      {
        return this.digitalBoardID;
      }
      set
      {
        this.digitalBoardID = value;
      }
    }

    /// <summary>
    /// Assigning Words replaces the list without any length check.
    /// </summary>
    public SortedBindingList<string> Words
    {
      get
      {
        return this.words;
      }
      set
      {
        this.words = value;
      }
    }
  }
}
