/*
 * Gives a recognition screen access to the services of the main client model it is built with, and
 * makes file paths for recognition images. The main model is stored once and can be replaced
 * through ClientMainModel. Connection, DataModel and VideoManager read from whichever main model
 * is stored at the moment they are called. The class keeps its own commands object and raises
 * property-change events to any subscribers.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using DevExpress.XtraGrid; 
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;

using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Generic;



namespace Teldalia.Client.PresentationModel.RecognitionModel
{
    public class PmodRecognitionBase : IPresentationModel, INotifyPropertyChanged, IDisposable
    {
        #region Constructor.....

        /// <summary>
        /// No null check is made here, so a null model only fails later, when one of the forwarding
        /// properties reads it.
        /// </summary>
        public     PmodRecognitionBase(IClientMainPM model)
        {
            this.clientMainPM = model;
        }


        #endregion

        #region Properties....

        public virtual IClientMainPM
                           ClientMainModel 
		                   { 
                                get { return clientMainPM; } 
                                set { clientMainPM = value; } 
		                   }

         public   virtual BRANELORConnection 
                               Connection 
	                       { 
                                // This is read again on each get rather than cached, so replacing
                                // ClientMainModel takes effect at once.
                                get { return this.clientMainPM.Connection; } 
	                       }
         
         public   virtual DataModel     
                          DataModel 
	                      { 
                                get { return this.clientMainPM.DataModel; } 
	                      }


         public   virtual VideoManager   VideoManager { get { return clientMainPM.VideoManager; } }


		 public   ICommandsModel         CommandsModel { get { return recognitionCommandsCommands; } }


         #endregion

        #region Members...

        IClientMainPM               clientMainPM;
        
        /// <summary>
        /// Created once for each instance, so CommandsModel always returns the same object.
        /// </summary>
        RecognitionCommands         recognitionCommandsCommands = 
                                                   new RecognitionCommands();

        #endregion

        #region Methods...

        /// <summary>
        /// A new name is built on each read from the local clock, so two reads within the same
        /// millisecond give the same path.
        /// </summary>
        public string  CurrentFileName
        {
            get
            {
                string p = GlobalProperties.RecognitionFolder;
                DateTime d = DateTime.Now;

                return p + "\\R" +
                    d.Year.ToString() +
                    d.Month.ToString("00") +
                    d.Day.ToString("00") +
                    d.Hour.ToString("00") +
                    d.Minute.ToString("00") +
                    d.Second.ToString("00") +
                    d.Millisecond.ToString("00") + ".jpg";
            }
        }


        #endregion

        #region INotifyPropertyChanged Members...

        PropertyChangedEventHandler propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks the instance during add and remove, so concurrent subscribers do
            // not overwrite each other's combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { propertyChanged = (PropertyChangedEventHandler)Delegate.Combine(propertyChanged, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { propertyChanged = (PropertyChangedEventHandler)Delegate.Remove(propertyChanged, value); }
        }

        protected virtual void OnPropertyChanged(string propName)
        {
            if (propertyChanged == null)
                return;
            propertyChanged(this, new PropertyChangedEventArgs(propName));
        }
        #endregion

        public void Dispose() { }
    }
}
