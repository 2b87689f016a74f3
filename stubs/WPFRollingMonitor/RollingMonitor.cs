// Stand-in for the WPFRollingMonitor control library, which no package registry serves.
// It holds only the members that NetworkMonster calls, and draws the rolling lines itself.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;

namespace DNBSoft.WPF.RollingMonitor
{
   /// <summary>
   /// The area the series draw on: 0 at the bottom, MaxValue at the top.
   /// </summary>
   public class RollingMonitor : Canvas
   {
      public RollingMonitor()
      {
         ClipToBounds = true;
      }

      public double MaxValue { get; set; } = 100;
   }

   /// <summary>
   /// One line on a RollingMonitor, fed by a delegate and rolling to the left.
   /// </summary>
   public class RollingSeries
   {
      public delegate double NextValueDelegate();

      //Pixels between two values
      private const double Step = 5;

      private readonly RollingMonitor monitor;
      private readonly NextValueDelegate nextValue;
      private readonly List<double> values = new List<double>();
      private readonly Polyline line = new Polyline { Stroke = Brushes.Black, StrokeThickness = 1 };

      public RollingSeries(RollingMonitor monitor, NextValueDelegate nextValue)
      {
         this.monitor = monitor;
         this.nextValue = nextValue;
         monitor.Children.Add(line);
         new DispatcherTimer(TimeSpan.FromMilliseconds(250), DispatcherPriority.Render, Tick, monitor.Dispatcher);
      }

      public Brush LineBrush
      {
         get { return line.Stroke; }
         set { line.Stroke = value; }
      }

      public double LineThickness
      {
         get { return line.StrokeThickness; }
         set { line.StrokeThickness = value; }
      }

      private void Tick(object sender, EventArgs e)
      {
         values.Add(nextValue());
         int visible = (int)(monitor.ActualWidth / Step) + 1;
         if (values.Count > visible)
         {
            values.RemoveRange(0, values.Count - visible);
         }

         PointCollection points = new PointCollection();
         for (int i = values.Count - 1; i >= 0; i--)
         {
            double x = monitor.ActualWidth - (values.Count - 1 - i) * Step;
            double y = monitor.ActualHeight * (1 - values[i] / monitor.MaxValue);
            points.Add(new Point(x, y));
         }
         line.Points = points;
      }
   }
}
