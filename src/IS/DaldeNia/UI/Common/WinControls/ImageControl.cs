/*
 * Shows whether a record has photocopies and lets the user manage them. The button's picture
 * follows the view model's Images count. A click opens a modal PhotocopyForm over the same view
 * model, and the picture is recomputed when the form closes. The form edits Images directly: it
 * appends the bytes of picked files and moves deleted images into ListImagesToDelete, and nothing
 * is saved here. Setting ViewModel also recomputes the picture, so the button is correct from the
 * moment it is bound.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using Resources = IS.DaldeNia.UI.Common.Properties.Resources;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// Button of the photocopies (scanned images) of a record: its picture shows whether the
    /// record has any, and a click opens a window to look at them and, unless the view model is
    /// read-only, to add images from files (of the view model's record type and the current
    /// inspectorate) or delete them (kept in the view model until it saves).
    /// </summary>
    public class ImageControl : UserControl
    {
        private ImageControlViewModel _viewModel;

        public ImageControl()
        {
            ImageButton = new SimpleButton { Dock = DockStyle.Fill, ImageLocation = ImageLocation.MiddleCenter, Image = Resources.image_control_no };
            ImageButton.Click += (s, e) =>
            {
                // With no view model bound the click does nothing.
                if (_viewModel == null) return;
                using (var form = new PhotocopyForm(_viewModel))
                    form.ShowDialog(FindForm());
                // The form may have added or removed images, so the picture is recomputed after it
                // closes.
                RefreshImage();
            };
            Controls.Add(ImageButton);
        }

        /// <summary>The button; its picture is the windows' to change too.</summary>
        public SimpleButton ImageButton { get; }

        public ImageControlViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                _viewModel = value;
                RefreshImage();
            }
        }

        private void RefreshImage()
        {
            // The yes-picture shows only when a view model is bound and has at least one image;
            // null or empty gives the no-picture.
            ImageButton.Image = _viewModel != null && _viewModel.Images.Count > 0 ? Resources.image_control_yes : Resources.image_control_no;
        }

        /// <summary>The list of a record's images with the picked one shown beside it.</summary>
        private class PhotocopyForm : Form
        {
            private readonly ImageControlViewModel _viewModel;
            private readonly ListBox _list = new ListBox { Dock = DockStyle.Left, Width = 150, IntegralHeight = false };
            private readonly PictureBox _picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };

            public PhotocopyForm(ImageControlViewModel viewModel)
            {
                _viewModel = viewModel;
                Text = "Фотокопии";
                Size = new Size(640, 480);
                StartPosition = FormStartPosition.CenterParent;
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
                var close = new Button { Text = "Закрыть", DialogResult = DialogResult.Cancel, Width = 90 };
                var delete = new Button { Text = "Удалить", Width = 90, Enabled = !viewModel.IsReadOnly };
                var add = new Button { Text = "Добавить...", Width = 90, Enabled = !viewModel.IsReadOnly };
                buttons.Controls.AddRange(new Control[] { close, delete, add });
                // Docked controls are laid out in reverse order of adding. The buttons therefore
                // take the bottom, the list the left, and the picture, added first, fills what
                // remains.
                Controls.Add(_picture);
                Controls.Add(_list);
                Controls.Add(buttons);
                CancelButton = close;
                _list.SelectedIndexChanged += (s, e) => ShowPicked();
                add.Click += (s, e) => AddImages();
                delete.Click += (s, e) => DeletePicked();
                // FillList selects the first image, and through SelectedIndexChanged that shows
                // it.
                FillList();
            }

            private void FillList()
            {
                _list.Items.Clear();
                for (int i = 0; i < _viewModel.Images.Count; i++)
                    _list.Items.Add("Копия " + (i + 1));
                // Selecting the first item shows it through SelectedIndexChanged. An empty list
                // has nothing to select, so ShowPicked is called directly to clear the picture
                // left from a deleted image.
                if (_list.Items.Count > 0)
                    _list.SelectedIndex = 0;
                else
                    ShowPicked();
            }

            private void ShowPicked()
            {
                // The old image is detached before it is disposed, so the PictureBox never paints
                // a disposed image. This also runs when nothing is picked, which clears the view.
                var old = _picture.Image;
                _picture.Image = null;
                old?.Dispose();
                if (_list.SelectedIndex < 0) return;
                var bytes = _viewModel.Images[_list.SelectedIndex].Image;
                // An image with null bytes is listed but shows nothing. The MemoryStream stays
                // open because an Image made from a stream needs that stream for its lifetime.
                if (bytes != null)
                    _picture.Image = Image.FromStream(new MemoryStream(bytes));
            }

            private void AddImages()
            {
                using (var dialog = new OpenFileDialog { Multiselect = true, Filter = "Изображения|*.jpg;*.jpeg;*.png;*.bmp;*.gif;*.tif;*.tiff|Все файлы|*.*" })
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK) return;
                    foreach (var file in dialog.FileNames)
                    {
                        // Number continues from the current count and Count grows with each Add.
                        // With two images, the first picked file gets 3 and the next gets 4.
                        _viewModel.Images.Add(new Photocopy
                        {
                            Image = File.ReadAllBytes(file),
                            Path = file,
                            Type = Path.GetExtension(file).TrimStart('.').ToLowerInvariant(),
                            Number = _viewModel.Images.Count + 1,
                            ObjectType = _viewModel.ObjectType,
                            Inspectorate_Id = IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate_Id
                        });
                    }
                }
                FillList();
                // The newest image, the last item, is picked; a cancelled dialog returns before
                // this line.
                _list.SelectedIndex = _list.Items.Count - 1;
            }

            private void DeletePicked()
            {
                int index = _list.SelectedIndex;
                if (index < 0) return;
                // The image is remembered for deletion before it leaves Images. The Number values
                // of the remaining images are not changed.
                _viewModel.ListImagesToDelete.Add(_viewModel.Images[index]);
                _viewModel.Images.RemoveAt(index);
                // Rebuilding the list renumbers only the captions, then picks the first image
                // again.
                FillList();
            }

            protected override void Dispose(bool disposing)
            {
                // Disposes the image still shown, which ShowPicked would otherwise have released
                // on the next pick.
                if (disposing)
                    _picture.Image?.Dispose();
                base.Dispose(disposing);
            }
        }
    }
}
