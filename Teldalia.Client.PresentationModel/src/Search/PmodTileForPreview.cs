/*
 * Presentation model for one preview tile that holds the selected device and reports a change of
 * it through PropertyChanged. It also exposes a default audio reference read-only, with
 * HasRelatedAudio telling whether one is present.
 */
using Teldalia.Client.Shared;
using System.ComponentModel;
using Teldalia.Common.Entities;

namespace Teldalia.Client.PresentationModel.Search
{
  public class PmodTileForPreview : IPresentationModel, INotifyPropertyChanged
  {
    #region members
    Device selectedDevice;
    // WHAT: for playback audio
    // WHY: must to understand default audio
    Audio relatedDefaultAudio;
    #endregion members

    #region propertyChanged
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// The sender is supplied by the caller rather than fixed to this instance.
    /// </summary>
    protected void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (PropertyChanged != null)
        PropertyChanged(sender, e);
    }
    #endregion propertyChanged

    #region constructor
    public PmodTileForPreview()
    {
    }
    #endregion constructor

    #region properties
    public Device SelectedDevice
    {
      get { return selectedDevice; }
      set
      {
        // Setting the same device does nothing; a different device raises PropertyChanged.
        if (selectedDevice != value)
        {
          selectedDevice = value;
          // The name string must match the property name for bindings to refresh.
          OnPropertyChanged(this, new PropertyChangedEventArgs("SelectedDevice"));
        }
      }
    }
    public Audio RelatedDefaultAudio
    {
      get { return relatedDefaultAudio; }
    }
    /// <summary>
    /// True exactly when RelatedDefaultAudio is not null.
    /// </summary>
    public bool HasRelatedAudio
    {
      get 
      {
        if (relatedDefaultAudio == null)
          return false;
        else
          return true;
      }
    }
    #endregion properties
    #region interface

    public void PlayBackward(int speedPercent)
    {

    }

    #endregion interface
  }
}
