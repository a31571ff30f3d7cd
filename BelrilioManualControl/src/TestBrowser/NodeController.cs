/*
 * Connects one sweep's data to a TestNode view that sits under a FileController's view. The
 * constructor builds the view and subscribes to its events, and Create must follow to attach the
 * sweep, fill the channel labels, register with the test browser and publish the view. Edits to
 * text and colour are copied into the sweep's data-processor children, the file is saved and the
 * application is told. Selection and checkbox clicks are passed on as this class's own events with
 * the sweep attached, and Dispose detaches the handlers that Create obtained.
 */
using System;
using System.Collections.Generic;
using Belrilio.ManualControl.TestBrowser.Browser;
using Belrilio300.DataTypes;
using System.Drawing;
using System.Windows.Forms;

namespace Belrilio.ManualControl.TestBrowser
{
    class NodeController : IDisposable
    {
        public Browser.TestNode View { get; set; }
        public event EventHandler<ChannelCheckedEventArgs> ChannelCheckedEvent;
        public event EventHandler<SweepSelectedEventArgs> SweepSelectedEvent;

        /// <summary>
        /// Both handlers are filled by AppCore.testBrowser.Publish in Create and removed from the
        /// test browser's events in Dispose.
        /// </summary>
        private EventHandler<ChannelCheckedEventArgs> channelCheckedHandler;
        private EventHandler<SweepSelectedEventArgs> sweepSelectedHandler;
        public EventHandler<SweepUpdatedEventArgs> sweepUpdatedHandler;

        private Sweep sweep;
        public Sweep Sweep
        {
            get { return sweep; }
            set
            {
                // Only a change to a different sweep resets the selection, so assigning the same
                // sweep again keeps the chosen channel.
                bool setChannel = false;
                if (sweep != value)
                    setChannel = true;

                sweep = value;

                // A newly assigned sweep on a selected node starts at channel 0, and a null sweep
                // sets -1, meaning no channel.
                if (setChannel && sweep != null && View.Selected)
                {
                    View.SelectedChannel = 0;
                }
                if (sweep == null)
                {
                    View.SelectedChannel = -1;
                }

                // Runs only when a sweep is assigned; a null value keeps the current checkability.
                if (sweep != null)
                    View.Checkable = value.MeasureData.IsPlottable;
            }
        }

        public SweepChild SelectedChild
        {
            get
            {
                // An index outside MeasureData.Children yields null. For example, with 3 children,
                // a SelectedChannel of 3 or -1 returns null.
                if (sweep.MeasureData.Children.Count <= View.SelectedChannel || View.SelectedChannel < 0)
                    return null;
                return sweep.MeasureData.Children[View.SelectedChannel];
            }
            set
            {
                // Matches by equality against MeasureData.Children. A child that is not found,
                // including null, falls back to channel 0.
                for (int i = 0; i < sweep.MeasureData.Children.Count; i++)
                {
                    if (sweep.MeasureData.Children[i] == value)
                    {
                        View.SelectedChannel = i;
                        return;
                    }
                }
                View.SelectedChannel = 0;
            }
        }

        FileController Parent { get; set; }

        public NodeController(FileController parent)
        {
            Parent = parent;
            View = new Browser.TestNode();
            View.Parent = Parent.View;

            View.SweepCloseClick += View_SweepCloseClick;
            View.SweepInfoClick += View_SweepInfoClick;
            View.SweepSelectedEvent += View_SweepSelectedEvent;
            View.ChannelCheckedEvent += View_ChannelCheckedEvent;
            View.SweepTextChanged += View_SweepTextChanged;
            View.SweepColorChanged += View_SweepColorChanged;
            View.SweepSettingsClick += View_SweepSettingsClick;
        }

        void View_SweepSettingsClick(object sender, SweepSettingsEventArgs args)
        {
            // The dialog receives the sweep. The file is written and the selection refreshed only
            // when it closes with OK.
            SweepSettingsDialog dlg = new SweepSettingsDialog(Sweep);
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            Sweep.Sequence.TestObject.File.Write();
            AppCore.application.RefreshSelection();
        }

        void View_SweepColorChanged(object sender, SweepChannelEventArgs args)
        {
            // The colour is copied from the view to the model and then back, so the view ends up
            // showing the value the model kept.
            Sweep.MeasureData.DataProcessor.Children[args.Channel].Color = View[args.Channel].Color;
            View[args.Channel].Color = Sweep.MeasureData.DataProcessor.Children[args.Channel].Color;
            Sweep.Sequence.TestObject.File.Write();

            AppCore.application.RefreshSelection();
        }

        void View_SweepCloseClick(object sender, EventArgs e)
        {
            // Refuses to delete the file's last remaining sweep.
            if (Parent.File.TestObject.Sequence.SweepList.Count <= 1)
            {
                MessageBox.Show(Translate.T("A file must contain at least one test."), Translate.T("Delete Sweep"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (MessageBox.Show(Translate.T("Are you sure you want to delete the sweep?\nThis will permanently remove the sweep and the measurement data will be removed."), Translate.T("Permanently Delete Sweep"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            // A sweep tied to a bushing may leave that bushing orphaned on the nameplate. Removal
            // is offered only when no other sweep in the sequence has the same BushingId.
            BushingSweepGeneric sweepBush = (BushingSweepGeneric)Sweep.GetGeneric("Bushing");
            if (sweepBush != null)
            {
                Bushings nameplateBushes = (Bushings)Sweep.Sequence.TestObject.Nameplate.GetSubNameplate(typeof(Bushings));
                Bushing nameplateBush = nameplateBushes != null ? nameplateBushes.GetBushing(sweepBush.BushingId) : null;
                bool used = false;
                foreach (Sweep swp in Sweep.Sequence.SweepList)
                {
                    if (swp == Sweep) continue;
                    BushingSweepGeneric bg = (BushingSweepGeneric)swp.GetGeneric("Bushing");
                    if (bg != null && string.Compare(bg.BushingId, sweepBush.BushingId) == 0)
                    {
                        used = true;
                        break;
                    }
                }
                if (!used)
                {
                    if (nameplateBushes != null && nameplateBush != null &&
                        MessageBox.Show(Translate.T("This sweep has been tied to bushing \"{0}\".\nWould you also like to remove this bushing from the nameplate?", BushingChildNameHandler.GetBushingName(sweepBush, nameplateBushes)), Translate.T("Remove bushing from nameplate"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        nameplateBushes.Items.Remove(nameplateBush);
                        // Once the last bushing is removed, the whole "Bushings" sub-nameplate is
                        // dropped.
                        if (nameplateBushes.Items.Count == 0)
                            Sweep.Sequence.TestObject.Nameplate.SubNameplates.Remove("Bushings");
                    }
                }
            }

            // Update controls, and save the modifications.
            bool selected = View.Selected;
            // The index is taken before removal so that a neighbouring node can inherit the
            // selection state.
            int currentNode = Parent.File.TestObject.Sequence.SweepList.FindIndex(s => s == Sweep);
            Parent.File.TestObject.Sequence.SweepList.Remove(Sweep);
            Parent.Nodes.Remove(this);
            Parent.View.RemoveTestNode(View);
            Parent.File.Write();

            // Clamps the index to the shortened list. Deleting index 2 of 3 sweeps leaves 2, so
            // index 1 is used, while deleting index 0 moves the selection to the former second
            // sweep at index 0. This relies on Parent.Nodes staying in the same order as
            // SweepList.
            if (currentNode >= Parent.File.TestObject.Sequence.SweepList.Count)
                currentNode = Parent.File.TestObject.Sequence.SweepList.Count - 1;
            Parent.Nodes[currentNode].View.Selected = selected;

            // Listeners are notified after the file has been written, and they still receive the
            // removed sweep object.
            AppCore.file.NotifyDeletedSweep(Parent.File, Sweep);
        }

        void View_SweepInfoClick(object sender, EventArgs e)
        {
            SweepInfoDialog dlg = new SweepInfoDialog();
            dlg.ShowDialog(View);
            // A form shown with ShowDialog is not disposed when it closes, so it is released here.
            dlg.Dispose();
        }

        void View_SweepSelectedEvent(object sender, Browser.SweepSelectedEventArgs e)
        {
            // The parent handles the selection first, then this node raises its own
            // SweepSelectedEvent.
            Parent.SweepSelected(this);
            SweepSelected();
        }

        void View_SweepTextChanged(object sender, SweepChannelEventArgs args)
        {
            // The user's edit is stored as the child's Text, and the main label is reset to the
            // child's Name.
            Sweep.MeasureData.DataProcessor.Children[args.Channel].Text = View[args.Channel].ExtraText;
            View[args.Channel].Text = Sweep.MeasureData.DataProcessor.Children[args.Channel].Name;
            Sweep.Sequence.TestObject.File.Write();

            AppCore.file.NotifyUpdatedSweep(Sweep.Sequence.TestObject.File, Sweep);
        }

        internal void Create(Sweep sweep)
        {
            // Assigning through the property applies the selection and checkability rules before
            // the channels are built.
            Sweep = sweep;
            View.Channels = sweep.MeasureData.DataProcessor.Children.Count;
            for (int i = 0; i < View.Channels; ++i)
            {
                View[i].Text = Sweep.MeasureData.DataProcessor.Children[i].Name;
                View[i].ExtraText = Sweep.MeasureData.DataProcessor.Children[i].Text;
            }

            // Publish hands back the handlers that Dispose later unsubscribes.
            AppCore.testBrowser.Publish(this, out channelCheckedHandler, out sweepSelectedHandler);
            // These are static fields, so every node's Create overwrites them, and the most
            // recently created node's channel count wins.
            NoOfChannels.NoChennels = View.Channels;
            NoOfChannels.NoOfLoop = 0;
            View.Publish();
        }

        void View_ChannelCheckedEvent(object sender, SweepChannelEventArgs e)
        {
            ChannelChecked(e);
        }

        void SweepSelected()
        {
            SweepSelectedEventArgs args = new SweepSelectedEventArgs();
            args.File = Parent.File;
            args.Sweep = Sweep;
            // The child is indexed in DataProcessor.Children by the view's SelectedChannel.
            args.Child = sweep.MeasureData.DataProcessor.Children[View.SelectedChannel];
            if (SweepSelectedEvent != null)
                SweepSelectedEvent(this, args);
        }

        void ChannelChecked(SweepChannelEventArgs e)
        {
            ChannelCheckedEventArgs args = new ChannelCheckedEventArgs();
            args.Sweep = Sweep;
            args.Channel = e.Channel;
            args.Checked = e.Checked;
            if (ChannelCheckedEvent != null)
            {
                // The event is forwarded only for a channel inside MeasureData.Children or when
                // unprocessed data is present. For example, with 2 children, channel 3 is
                // forwarded only if an Unprocessed child type exists.
                if (Sweep.MeasureData.Children.Count > e.Channel ||
                    Sweep.MeasureData.ContainsChildType(MeasurementType.Unprocessed))
                {
                    ChannelCheckedEvent(this, args);
                }
            }
        }

        public void Dispose()
        {
            AppCore.testBrowser.ChannelCheckedEvent -= channelCheckedHandler;
            AppCore.testBrowser.SweepSelectedEvent -= sweepSelectedHandler;
        }
    }

    /// <summary>
    /// Holds process-wide counters that NodeController.Create sets.
    /// </summary>
    public static class NoOfChannels
    {

        public static int NoChennels;
        public static int NoOfLoop;
    }
}
