/*
 * Keeps a slider named Zoomer and a label named ZoomValue in step with an editor view's ZoomLevel,
 * in both directions. The two button handlers move the slider by 10 and push the result to the
 * view, and the slider's change handler also pushes its value to the view. UpdateSlider works the
 * other way, pulling the view's level into the slider and label. The label shows "%" followed by
 * the number, such as "%110".
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.VisualStudio.Text.Editor;

namespace ZoomSliderVSX
{
    /// <summary>
    /// Interaction logic for SliderControl.xaml
    /// </summary>
    public partial class SliderControl : UserControl
    {
        /// <summary>
        /// The view whose ZoomLevel the handlers read and write; only the second constructor sets
        /// it.
        /// </summary>
        IWpfTextView _view = null;
        public SliderControl()
        {
            this.InitializeComponent();
        }
         
        public SliderControl(IWpfTextView view)
        {
            _view = view;
            this.InitializeComponent();
        }

        private void ZoomPlus_Click(object sender, RoutedEventArgs e)
        {
            // Fixed step of 10, so a slider at 100 goes to 110 and the view is set to 110 as well.
            Zoomer.Value = Zoomer.Value + 10;
            _view.ZoomLevel = Zoomer.Value;
            ZoomValue.Content = "%" + Zoomer.Value;
        }

        private void ZoomMinus_Click(object sender, RoutedEventArgs e)
        {
            Zoomer.Value = Zoomer.Value - 10;
            _view.ZoomLevel = Zoomer.Value;
            ZoomValue.Content = "%" +Zoomer.Value;
        }

        private void Zoomer_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            ZoomValue.Content = "%" +Zoomer.Value;
            _view.ZoomLevel = Zoomer.Value;
        }

        public void UpdateSlider()
        {
            // Writes only when the two values differ; for example, a view at 150 with the slider
            // at 100 gives label "%150" and slider 150.
            if (Zoomer.Value != _view.ZoomLevel)
            {
                ZoomValue.Content = "%" +_view.ZoomLevel;
                Zoomer.Value = _view.ZoomLevel;
            }
        }
    }
}
