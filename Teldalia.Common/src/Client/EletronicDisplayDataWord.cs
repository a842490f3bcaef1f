/*
 * Wraps a DigitalBoardWordDetail and exposes its word, message type and dwell time. When WordInfo
 * is null the getters fall back to an empty Word, the Ordinary type and a dwell time of 300. Word
 * also reads empty when the detail's text is null.
 */
using Teldalia.Common.Entities;
using System;

namespace Teldalia.Common.Client
{
  [Serializable]
  public class EletronicDisplayDataWord
  {
    private ElectronicDisplay.RoomMessageType _type;
    private int _dwellTime;
    private DigitalBoardWordDetail _wordInfo;

    public EletronicDisplayDataWord()
    {
      this._wordInfo = new DigitalBoardWordDetail();
    }

    public string Word
    {
      get
      {
        if (this._wordInfo != null && this._wordInfo.Word != null)
          return this._wordInfo.Word;
        else
          return string.Empty;
      }
      // The setters write into WordInfo without a null check, so WordInfo must be non-null before
      // assigning through them.
      set
      {
        this._wordInfo.Word = value;
      }
    }

    public ElectronicDisplay.RoomMessageType Type
    {
      get
      {
        if (this._wordInfo == null)
          return ElectronicDisplay.RoomMessageType.Ordinary;
        return this._wordInfo.MessageType;
      }
      set
      {
        this._wordInfo.MessageType = value;
      }
    }

    public int DwellTime
    {
      get
      {
        if (this._wordInfo == null)
          return 300;
        return this._wordInfo.DwellTime;
      }
      set
      {
        this._wordInfo.DwellTime = value;
      }
    }

    public DigitalBoardWordDetail WordInfo
    {
      get
      {
        return this._wordInfo;
      }
      set
      {
        this._wordInfo = value;
      }
    }
  }
}
