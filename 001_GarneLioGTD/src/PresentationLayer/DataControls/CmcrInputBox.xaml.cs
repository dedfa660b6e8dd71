using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Input;
using GarneLio.GTD.BusinessLayer.InteractionLogic;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using GarneLio.GTD.PresentationLayer.Controls;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
	/// <summary>
	/// Interaction logic for CmcrBox
	/// </summary>
	public partial class CmcrInputBox : UserControl, INotifyPropertyChanged
	{
		#region PUBLIC PROPERTIES

		private double _Speed;

		/// <summary>
		/// Gets or sets the actual speed value.
		/// </summary>
		/// <value>The actual speed value.</value>
		public double Speed
		{
			get => _Speed;
			set
			{
				_Speed = value;

				OnPropertyChanged("Speed");
			}
		}

		private double _Power;

		/// <summary>
		/// Gets or sets the actual power value.
		/// </summary>
		/// <value>The actual power value.</value>
		public double Power
		{
			get => _Power;
			set
			{
				_Power = value;

				OnPropertyChanged("Power");
			}
		}

		private string _SpeedPercent;
		public string SpeedPercent
		{
			get => _SpeedPercent;
			set { _SpeedPercent = value; OnPropertyChanged("SpeedPercent"); }
		}

		private string _PowerPercent;
		public string PowerPercent
		{
			get => _PowerPercent;
			set { _PowerPercent = value; OnPropertyChanged("PowerPercent"); }
		}

		private double _MinSpeed;
		/// <summary>
		/// Gets or sets the minimum theoretical speed for the cmcr box.
		/// </summary>
		/// <value>The minimum speed value.</value>
		public double MinSpeed
		{
			get => _MinSpeed;
			set
			{
				_MinSpeed = value;
				OnPropertyChanged("MinSpeed");
			}
		}

		private double _MaxSpeed;
		/// <summary>
		/// Gets or sets the maximum theoretical speed for the cmcr box.
		/// </summary>
		/// <value>The maximum speed value.</value>
		public double MaxSpeed
		{
			get => _MaxSpeed;
			set
			{
				_MaxSpeed = value;
				OnPropertyChanged("MaxSpeed");
			}
		}

		private double _MinPower;
		/// <summary>
		/// Gets or sets the minimum theoretical power for the cmcr box.
		/// </summary>
		/// <value>The minimum power value.</value>
		public double MinPower
		{
			get => _MinPower;
			set
			{
				_MinPower = value;
				OnPropertyChanged("MinPower");
			}
		}

		private double _MaxPower;
		/// <summary>
		/// Gets or sets the maximum theoretical power for the cmcr box.
		/// </summary>
		/// <value>The maximum power value.</value>
		public double MaxPower
		{
			get => _MaxPower;
			set
			{
				_MaxPower = value;
				OnPropertyChanged("MaxPower");
			}
		}

		/// <summary>
		/// Event which occurs when the txts of this textbox are closing or the 'Enter' key is pressed.
		/// </summary>
		public event EventHandler<RatingPointChangedEventArgs> CmcrChanged;

		#endregion

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public CmcrInputBox()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Changes the CMCR box.
		/// </summary>
		/// <param name="newSpeed">New speed.</param>
		/// <param name="newPower">New power.</param>
		public void ChangeCmcr(double newSpeed, double newPower)
		{
			// Clamps to the limits of the SpeedBox and PowerBox, not to
			// MinSpeed/MaxSpeed/MinPower/MaxPower. A null limit compares false and leaves the
			// value as it is. With Minimum 80 and Maximum 120, an entry of 130 becomes 120.
			if (SpeedBox.Minimum > newSpeed)
				newSpeed = SpeedBox.Minimum.Value;
			if (SpeedBox.Maximum < newSpeed)
				newSpeed = SpeedBox.Maximum.Value;

			if (PowerBox.Minimum > newPower)
				newPower = PowerBox.Minimum.Value;
			if (PowerBox.Maximum < newPower)
				newPower = PowerBox.Maximum.Value;

			// Compares after clamping, so a clamped entry equal to the current pair raises no
			// event. Both properties are set before raising, so handlers read the new pair.
			if (Speed != newSpeed || Power != newPower)
			{
				Speed = newSpeed;
				Power = newPower;

				RatingPointChangedEventArgs args = new RatingPointChangedEventArgs(newSpeed, newPower);

				OnCmcrChanged(args);
			}
		}

		public void Dispose()
		{
			// Detaches the boxes from their borders and unhooks the handlers before disposing
			// them. Afterwards both boxes are null, so ChangeCmcr and the box handlers must not
			// run again.
			PowerBoxBorder.Child = null;
			SpeedBoxBorder.Child = null;

			this.PowerBox.TextConfirmedChanged -= PowerBoxTextConfirmed;
			this.SpeedBox.TextConfirmedChanged -= SpeedBoxTextConfirmed;

			this.PowerBox.Dispose();
			this.PowerBox = null;

			this.SpeedBox.Dispose();
			this.SpeedBox = null;
		}

		#region EVENTS

		/// <summary>
		/// Method to raise the CmcrChangedEvents.
		/// </summary>
		/// <param name="args"></param>
		private void OnCmcrChanged(RatingPointChangedEventArgs args)
		{
			// Copies the delegate to a local so an unsubscribe between the check and the call
			// cannot leave a null to invoke.
			var handle = this.CmcrChanged;
			if (handle != null)
			{
				handle(this, args);
			}
		}

		/// <summary>
		/// Occurs when The Entered SpeedBox Value is confirmed, and updates the power/speed accordingly
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SpeedBoxTextConfirmed(object sender, TextConfirmedChangedEventArgs e)
		{
			// Confirming either box commits the speed and power pair from both boxes. Both boxes
			// must hold a value here.
			ChangeCmcr(SpeedBox.Value.Value, PowerBox.Value.Value);
		}

		private void SpeedBoxLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			// Restores the last accepted speed when focus leaves, dropping unconfirmed text and
			// showing any clamped value.
			SpeedBox.Value = Speed;
		}

		/// <summary>
		/// Occurs when The Entered PowerBox Value is confirmed, and updates the power/speed accordingly
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PowerBoxTextConfirmed(object sender, TextConfirmedChangedEventArgs e)
		{
			ChangeCmcr(SpeedBox.Value.Value, PowerBox.Value.Value);
		}

		private void PowerBoxLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			PowerBox.Value = Power;
		}

		#endregion

		#region PropertyChanged Implementation

		public event PropertyChangedEventHandler PropertyChanged;

		private void OnPropertyChanged(string name)
		{
			var handle = PropertyChanged;

			if (handle != null)
			{
				handle(this, new PropertyChangedEventArgs(name));
			}
		}


		#endregion
	}
}
