/*
 * Runs endlessly repeating pulse animations on controls. Each control's running storyboard and
 * related objects are kept in private attached properties, so a later Stop call on that control
 * can find and undo them. ColorPulse puts in a transparent brush and animates it toward a color,
 * saving the old background so it can be restored. OpacityPulse fades a button and stops itself
 * when the button is clicked. Each Start calls Stop first, so a second Start replaces the earlier
 * pulse instead of stacking another one.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using System;

namespace Velrero.Animations
{
    public static class ColorPulse
    {
        /// <summary>
        /// Holds the running storyboard for each control, so Stop can halt the animation that Start
        /// began on that same control.
        /// </summary>
        private static readonly DependencyProperty SbProperty =
            DependencyProperty.RegisterAttached("Sb", typeof(Storyboard), typeof(ColorPulse), new PropertyMetadata(null));

        /// <summary>
        /// Holds the animated brush, so Stop knows a pulse replaced the background even when the
        /// saved background was null.
        /// </summary>
        private static readonly DependencyProperty BrushProperty =
            DependencyProperty.RegisterAttached("Brush", typeof(SolidColorBrush), typeof(ColorPulse), new PropertyMetadata(null));

        /// <summary>
        /// Holds the background that was in place before Start; it stays null when the control had
        /// none.
        /// </summary>
        private static readonly DependencyProperty OldBgProperty =
           DependencyProperty.RegisterAttached("OldBg", typeof(Brush), typeof(ColorPulse), new PropertyMetadata(null));

        private static readonly DependencyProperty HandlerProperty =
                   DependencyProperty.RegisterAttached("Handler", typeof(RoutedEventHandler), typeof(ColorPulse), new PropertyMetadata(null));
         public static void Start(Control button, global::Windows.UI.Color? to = null)
        {
            Stop(button);

            // The old background must be saved before the background is replaced, or this would
            // capture the pulse brush instead.
            button.SetValue(OldBgProperty, button.Background);
            var brush = new SolidColorBrush(Colors.Transparent);
            button.Background = brush;
            button.SetValue(BrushProperty, brush);

            // Each half cycle takes 400 ms, so with AutoReverse a full cycle from transparent to
            // the color and back lasts 800 ms.
            var ca = new ColorAnimation
            {
                From = Colors.Transparent,
                To = to ?? Colors.Orange,
                Duration = TimeSpan.FromMilliseconds(400),
                AutoReverse = true,
                RepeatBehavior = RepeatBehavior.Forever,
                EasingFunction = new SineEase { EasingMode = EasingMode.EaseInOut }
            };

            // The animation targets the new brush object and not the control, so only that brush
            // changes color.
            Storyboard.SetTarget(ca, brush);
            Storyboard.SetTargetProperty(ca, "Color");

            var sb = new Storyboard();
            sb.Children.Add(ca);
            button.SetValue(SbProperty, sb);
            sb.AutoReverse = true;
            sb.RepeatBehavior = RepeatBehavior.Forever;
            sb.Begin();
        }

        public static void Stop(Control button)
        {
            if (button.GetValue(SbProperty) is Storyboard sb)
            {
                sb.Stop();
                button.ClearValue(SbProperty);
            }

            // With no saved brush under a running pulse the background is cleared, so a control that
            // started with a null background ends with one; a control that is not pulsing keeps its own.
            if (button.GetValue(OldBgProperty) is Brush oldBg)
            {
                button.Background = oldBg;
                button.ClearValue(OldBgProperty);
            }
            else if (button.GetValue(BrushProperty) != null)
            {
                button.Background = null;
            }

            button.ClearValue(BrushProperty);
        }
    }
    public static class OpacityPulse
    {
        private static readonly DependencyProperty PulseStoryboardProperty =
            DependencyProperty.RegisterAttached("PulseStoryboard", typeof(Storyboard), typeof(OpacityPulse), new PropertyMetadata(null));

        private static readonly DependencyProperty HandlerProperty =
            DependencyProperty.RegisterAttached("Handler", typeof(RoutedEventHandler), typeof(OpacityPulse), new PropertyMetadata(null));

        public static void Start(Microsoft.UI.Xaml.Controls.Primitives.ButtonBase button)
        {
            Stop(button);

            // Opacity goes from 1 to 0.4 in 600 ms and then back, which makes a 1.2 s cycle.
            var animation = new DoubleAnimation
            {
                From = 1,
                To = 0.4,
                Duration = TimeSpan.FromMilliseconds(600),
                AutoReverse = true,
                RepeatBehavior = RepeatBehavior.Forever
            };

            var storyboard = new Storyboard();
            Storyboard.SetTarget(animation, button);
            Storyboard.SetTargetProperty(animation, "Opacity");
            storyboard.Children.Add(animation);

            // A click stops the pulse, and Stop removes the handler, so a click, a Stop from code
            // or a new Start leaves no handler attached.
            RoutedEventHandler handler = (_, _) => Stop(button);
            button.Click += handler;
            button.SetValue(HandlerProperty, handler);

            button.SetValue(PulseStoryboardProperty, storyboard);

            storyboard.Begin();
        }


        public static void Stop(Microsoft.UI.Xaml.Controls.Primitives.ButtonBase button)
        {
            if (button.GetValue(PulseStoryboardProperty) is Storyboard sb)
            {
                sb.Stop();
                // Opacity is set back to 1, the animation's From value, so the button ends fully
                // opaque.
                button.Opacity = 1;
                button.ClearValue(PulseStoryboardProperty);
            }

            if (button.GetValue(HandlerProperty) is RoutedEventHandler handler)
            {
                // This removes the same delegate instance that Start added, which is why Start
                // kept it in HandlerProperty.
                button.Click -= handler;
                button.ClearValue(HandlerProperty);
            }
        }
    }
}
