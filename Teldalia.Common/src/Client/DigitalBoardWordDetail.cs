/*
 * Serializable display settings for one word on a digital board: its text, a 256-byte Color
 * buffer, enter and exit effects, hold time, speed, description, message type and dwell time. It
 * also has an IsChecked flag. The constructor restates the field defaults: effects 0, hold time 2,
 * speed 2 and an empty description. MessageType and DwellTime start at their zero values.
 */
using Teldalia.Common.Entities;
using System;

namespace Teldalia.Common.Client
{
  [Serializable]
  public class DigitalBoardWordDetail
  {
    private string _word = string.Empty;
    private byte[] _color = new byte[256];
    private int _enterEffect = 0;
    private int _holdTime = 2;
    private int _exitEffect = 0;
    private int _speed = 2;
    private string _description = string.Empty;
    private ElectronicDisplay.RoomMessageType _messageType;
    private int _dwellTime;
    /// <summary>
    /// IsChecked is runtime state that binary serialization skips, so it reads false after a round
    /// trip.
    /// </summary>
    [NonSerialized]
    private bool isChecked;

    public DigitalBoardWordDetail()
    {
      this._color = new byte[256];
      this._enterEffect = 0;
      this._holdTime = 2;
      this._exitEffect = 0;
      this._speed = 2;
      this._description = string.Empty;
    }

    public string Word
    {
      get
      {
        return this._word;
      }
      set
      {
        this._word = value;
      }
    }

    /// <summary>
    /// The array is handed out as is, so a caller writing into it changes this detail's Color bytes
    /// directly. Each new instance gets its own 256-byte array.
    /// </summary>
    public byte[] Color
    {
      get
      {
        return this._color;
      }
      set
      {
        this._color = value;
      }
    }

    public int EnterEffect
    {
      get
      {
        return this._enterEffect;
      }
      set
      {
        this._enterEffect = value;
      }
    }

    public int HoldTime
    {
      get
      {
        return this._holdTime;
      }
      set
      {
        this._holdTime = value;
      }
    }

    public int ExitEffect
    {
      get
      {
        return this._exitEffect;
      }
      set
      {
        this._exitEffect = value;
      }
    }

    public int Speed
    {
      get
      {
        return this._speed;
      }
      set
      {
        this._speed = value;
      }
    }

    public string Description
    {
      get
      {
        return this._description;
      }
      set
      {
        this._description = value;
      }
    }

    public ElectronicDisplay.RoomMessageType MessageType
    {
      get
      {
        return this._messageType;
      }
      set
      {
        this._messageType = value;
      }
    }

    public int DwellTime
    {
      get
      {
        return this._dwellTime;
      }
      set
      {
        this._dwellTime = value;
      }
    }

    public bool IsChecked
    {
      get
      {
        return this.isChecked;
      }
      set
      {
        this.isChecked = value;
      }
    }
  }
}
