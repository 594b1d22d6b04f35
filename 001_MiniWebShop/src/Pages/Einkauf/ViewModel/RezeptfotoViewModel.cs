/*
 * Manages the prescription photos attached to one basket, identified by FK_Warenkorb, through the
 * shop web service. Setting a new FK_Warenkorb loads that basket's photos into RezeptFotos and
 * selects the first one. The add command uploads an image picked from disk and selects it. The
 * remove command deletes the selected photo and then selects the first photo left. Each service
 * call sets IsBusy while it runs, and changes to IsBusy, IsReadonly or SelectedRezeptFoto
 * re-evaluate which commands are enabled.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using Microsoft.Win32;
using Galtania.Framework.Windows.MVVM;
using System;
using Galtania.Framework.Windows.MVVM.Commands;
using Galtania.Framework.Logging;
using System.Windows.Media;

namespace MiniWebShop.Pages.Einkauf.ViewModel
{
    public class RezeptfotoViewModel : AbstractViewModelBase
    {
        private ObservableCollection<ShopService.RezeptUploadData> _RezeptFotos = new ObservableCollection<ShopService.RezeptUploadData>();
        public ObservableCollection<ShopService.RezeptUploadData> RezeptFotos
        {
            get { return _RezeptFotos; }
            set
            {
                // RezeptFotos is normally refilled in place. Only an empty FK_Warenkorb assigns a
                // new collection through this setter.
                if (_RezeptFotos != value)
                {
                    _RezeptFotos = value;
                    OnPropertyChanged("RezeptFotos");
                }
            }
        }

        private bool _IsBusy = false;
        public bool IsBusy
        {
            get { return _IsBusy; }
            set
            {
                if (_IsBusy != value)
                {
                    _IsBusy = value;
                    OnPropertyChanged("IsBusy");
                    // UpdateCommands reads the lazily built command properties, so if the commands
                    // were not created before, they are created on the first change here.
                    UpdateCommands();
                }
            }
        }

        private bool _IsReadonly = false;
        public bool IsReadonly
        {
            get { return _IsReadonly; }
            set
            {
                if (_IsReadonly != value)
                {
                    _IsReadonly = value;
                    OnPropertyChanged("IsReadonly");
                    UpdateCommands();
                }
            }
        }

        private ShopService.RezeptUploadData _SelectedRezeptFoto = null;
        public ShopService.RezeptUploadData SelectedRezeptFoto
        {
            get { return _SelectedRezeptFoto; }
            set
            {
                if (_SelectedRezeptFoto != value)
                {
                    // If a listener throws NotSupportedException during the change notification,
                    // the selection falls back to null.
                    try
                    {
                        _SelectedRezeptFoto = value;
                        OnPropertyChanged("SelectedRezeptFoto");
                    }
                    catch (System.NotSupportedException)
                    {
                        _SelectedRezeptFoto = null;
                    }
                }
                // This runs even when the selection did not change, so the command states are
                // refreshed on every assignment.
                UpdateCommands();
            }
        }

        private Visibility _ImageVisibility;
        public Visibility ImageVisibility
        {
            get { return _ImageVisibility; }
            private set
            {
                if (_ImageVisibility != value)
                {
                    _ImageVisibility = value;
                    OnPropertyChanged("ImageVisibility");
                }
            }
        }

        private Visibility _VideoVisibility;
        public Visibility VideoVisibility
        {
            get
            {
                return _VideoVisibility;
            }
            set
            {
                if (_VideoVisibility != value)
                {
                    _VideoVisibility = value;
                    OnPropertyChanged("VideoVisibility");
                }
            }
        }

        private bool _IsWebcamEnabled = false;
        public bool IsWebcamEnabled
        {
            get
            {
                return _IsWebcamEnabled;
            }
            set
            {
                if (_IsWebcamEnabled != value)
                {
                    _IsWebcamEnabled = value;
                    OnPropertyChanged("IsWebcamEnabled");
                }
            }
        }

        private string _FK_Warenkorb = null;
        public string FK_Warenkorb
        {
            get
            {
                return _FK_Warenkorb;
            }
            set
            {
                if (_FK_Warenkorb != value)
                {
                    _FK_Warenkorb = value;
                    OnPropertyChanged("FK_Warenkorb");
                    // Only a changed value triggers a reload. Assigning the same basket key again
                    // does not refresh the photos.
                    UpdateRezeptfotos();
                }
            }
        }


        public RezeptfotoViewModel()
        {
            // The image view starts visible and the video view starts hidden.
            ImageVisibility = Visibility.Visible;
            VideoVisibility = Visibility.Hidden;
        }

        private ActionCommand _AddRezeptFotoCommand;
        public ActionCommand AddRezeptFotoCommand
        {
            get
            {
                if (_AddRezeptFotoCommand == null)
                {
                    _AddRezeptFotoCommand = new ActionCommand(async (cmdParam) =>
                    {
                        // This returns null when the file dialog is cancelled. In that case
                        // nothing is uploaded and IsBusy is never set.
                        byte[] fileData = importRezeptImage();
                        if (fileData == null)
                            return;
                        var rezept = new ShopService.RezeptUploadData() { RezeptFotoRawData = fileData, FK_Warenkorb = FK_Warenkorb.ToString() };

                        // IsBusy disables both commands while the upload runs, and it is reset
                        // after either outcome.
                        IsBusy = true;

                        // FK_Warenkorb is sent twice: inside the upload data and as the key of the
                        // call.
                        var result = await ServiceFactory.Instance.CallWebservice(r => r.SetRezeptAsync(FK_Warenkorb.ToString(), rezept));
                        if (result.IsSuccessful)
                        {
                            // The local object is passed on so it can receive the server's new ID
                            // and be added to the list without a reload.
                            service_SetRezeptCompleted(result.Data, rezept);
                        }
                        else { App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, Colors.Red); }
                        this.IsBusy = false;
                    }, true);
                }
                return _AddRezeptFotoCommand;
            }
        }

        private ActionCommand _RemoveRezeptFotoCommand;
        public ActionCommand RemoveRezeptFotoCommand
        {
            get
            {
                if (_RemoveRezeptFotoCommand == null)
                {
                    _RemoveRezeptFotoCommand = new ActionCommand(((cmdParam) =>
                    {
                        // The command does not wait for the removal. Busy handling and the outcome
                        // are left to RemoveRezeptFotoAsync.
                        this.RemoveRezeptFotoAsync();
                    }), false);
                }
                return _RemoveRezeptFotoCommand;
            }
        }

        private async void RemoveRezeptFotoAsync()
        {
            IsBusy = true;
            // The remove command is enabled only while a photo is selected. IsBusy is reset by the
            // completion handler on success, or in the error branch.
            var result = await ServiceFactory.Instance.CallWebservice(r => r.RemoveRezeptAsync(FK_Warenkorb.ToString(), SelectedRezeptFoto.ID));
            if (result.IsSuccessful)
            {
                service_RemoveRezeptCompleted(result.Data, SelectedRezeptFoto);
            }
            else { App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, Colors.Red); IsBusy = false; }
        }

        private ActionCommand _AddRezeptFotoWebCamCommand;
        public ActionCommand AddRezeptFotoWebCamCommand
        {
            get
            {
                if (_AddRezeptFotoWebCamCommand == null)
                {
                    _AddRezeptFotoWebCamCommand = new ActionCommand((cmdParam) =>
                    {
                        // Only a boxed true as the command parameter takes the enable path. False,
                        // null or any other value goes to DisableWebcam.
                        if (cmdParam is bool && (bool)cmdParam == true)
                        {
                            EnableWebCam();
                        }
                        else
                        {
                            DisableWebcam();
                        }
                    }, true);
                }
                return _AddRezeptFotoWebCamCommand;
            }
        }

        private ActionCommand _TakeWebcamFotoFotoCommand;
        public ActionCommand TakeWebcamFotoFotoCommand
        {
            get
            {
                if (_TakeWebcamFotoFotoCommand == null)
                {
                    _TakeWebcamFotoFotoCommand = new ActionCommand((cmdParam) =>
                    {
                        takeFotoFromWebcam();
                    }, true);
                }
                return _TakeWebcamFotoFotoCommand;
            }
        }

        /// <summary>
        /// A result code of 0 means the photo was deleted. It leaves the list, the selection is
        /// cleared, and then the first remaining photo is selected if there is one. Any other code
        /// leaves the list unchanged, and IsBusy is reset either way.
        /// </summary>
        private void service_RemoveRezeptCompleted(ShopService.RemoveRezeptResponse response, ShopService.RezeptUploadData uploadData)
        {
            if (response.Body.RemoveRezeptResult == 0)
            {
                this.RezeptFotos.Remove(uploadData);
                this.SelectedRezeptFoto = null;
                try
                {
                    if (this.RezeptFotos.Count > 0)
                    {
                        this.SelectedRezeptFoto = this.RezeptFotos[0];
                    }
                }
                catch (Exception)
                {
                    throw new System.ArgumentException("Fehler beim Selektieren des RezeptFotos");
                }

            }
            IsBusy = false;

        }

        private void service_SetRezeptCompleted(ShopService.SetRezeptResponse response, ShopService.RezeptUploadData data)
        {
            if (response.Body.SetRezeptResult == 0)
            {
                // A result code of 0 means the photo was stored, and the server's new ID is copied
                // into the local object so a later removal can refer to it. Any other code adds
                // nothing, and the caller resets IsBusy.
                data.ID = response.Body.newId;
                this.RezeptFotos.Add(data);
                this.SelectedRezeptFoto = data;
            }
        }

        private void service_GetRezepteCompleted(ShopService.GetRezepteResponse response)
        {
            if (response.Body.GetRezepteResult == 0)
            {
                // The existing collection is cleared and refilled rather than replaced, so
                // bindings to RezeptFotos keep the same instance.
                this.RezeptFotos.Clear();
                foreach (var item in response.Body.rezepte)
                {
                    this.RezeptFotos.Add(item);
                }
                if (this.RezeptFotos.Count > 0)
                {
                    this.SelectedRezeptFoto = this.RezeptFotos[0];
                }
            }
            // IsBusy is reset here after both outcomes, because UpdateRezeptfotos leaves it set on
            // the success path.
            IsBusy = false;

        }

        private void UpdateCommands()
        {
            // Removing needs a selected photo and no call in progress. Adding needs only no call
            // in progress.
            RemoveRezeptFotoCommand.IsEnabled = !IsBusy && SelectedRezeptFoto != null;
            AddRezeptFotoCommand.IsEnabled = !IsBusy;
        }

        private async void UpdateRezeptfotos()
        {
            // A basket key equal to the empty string clears the selection and the list without a
            // service call. Any other value asks the service for that basket's photos.
            if (FK_Warenkorb != string.Empty)
            {
                IsBusy = true;

                var result = await ServiceFactory.Instance.CallWebservice(r => r.GetRezepteAsync(FK_Warenkorb.ToString()));
                if (result.IsSuccessful)
                {
                    service_GetRezepteCompleted(result.Data);
                }
                else { App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, Colors.Red); IsBusy = false; }
            }
            else
            {
                SelectedRezeptFoto = null;
                RezeptFotos = new ObservableCollection<ShopService.RezeptUploadData>();
            }
        }

        private void EnableWebCam()
        {
            MessageBox.Show("Zugriff auf die Kamera zur Zeit nicht implementiert!");
            // nicht implementiert
        }

        private void takeFotoFromWebcam()
        {
            // nicht implementiert
        }

        private void DisableWebcam()
        {
        }



        /// <summary>
        /// Opens a file dialog limited to PNG and JPG files and reads the chosen file into a byte
        /// array sized to the stream length. Returns null when the dialog does not return true.
        /// </summary>
        private static byte[] importRezeptImage()
        {
            byte[] fileData;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Bilddateien (*.png; *.jpg)|*.png;*.jpg";
            if ((bool)openFileDialog.ShowDialog())
            {
                using (Stream fileStream = openFileDialog.OpenFile())
                {
                    fileData = new byte[fileStream.Length];
                    fileStream.Read(fileData, 0, fileData.Length);
                }
            }
            else
            {
                fileData = null;
            }

            return fileData;
        }
    }
}
