using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using DNBSoft.WPF.RollingMonitor;
using System.Diagnostics;
using System.Windows.Media.Animation;
using Microsoft.Win32;
using System.Net;

namespace WPFRollingMonitorDemonstration
{
   /// <summary>
   /// Interaction logic for Window1.xaml
   /// </summary>
   /// 
   public partial class Window1 : Window
   {

      //Random values
      Random random = new Random();


      public Window1()
      {
         InitializeComponent();

         try
         {
            //Create 3 data series
            RollingSeries series1 = new RollingSeries(monitor,
                                                      new RollingSeries.NextValueDelegate(this.NextValue));

            RollingSeries series2 = new RollingSeries(monitor,
                                                      new RollingSeries.NextValueDelegate(this.NextValue));
            series2.LineBrush = new SolidColorBrush(Color.FromRgb(255, 0, 0));
            series2.LineThickness = .25;


            RollingSeries series3 = new RollingSeries(monitor,
                                                      new RollingSeries.NextValueDelegate(this.NextValue));
            series3.LineBrush = new SolidColorBrush(Color.FromRgb(0, 255, 0));
            series3.LineThickness = .25;

            //Configure Rolling monitor
            monitor.MaxValue = 25;

            getDados();
            getNet();

            progressBar1.Minimum = 0;
            progressBar1.Maximum = short.MaxValue;
            progressBar1.Value = 0;
            progressBar1.Visibility = Visibility.Hidden;
            lbltemp.Visibility = Visibility.Hidden;
         }
         catch (Exception)
         {
            MessageBox.Show("Ocorreu um erro");
         }
      }

      private double NextValue()
      {
         return random.Next(0, 100);
      }

      private void getNet()
      {
         try
         {
            string hostName = System.Net.Dns.GetHostName();
            lblInfo.Content = "Local Machine's Host Name: " + hostName + Environment.NewLine;
            // Then using host name, get the IP address list..
            System.Net.IPHostEntry ipEntry = System.Net.Dns.GetHostByName(hostName);
            System.Net.IPAddress[] addr = ipEntry.AddressList;

            for (int i = 0; i < addr.Length; i++)
            {
               lblInfo.Content+= string.Format("IP Address {0}: {1} ", i, addr[i].ToString()) + Environment.NewLine;
            }            
         }
         catch (Exception)
         {
            MessageBox.Show("Ocorreu um erro");
         }
      }


      private void getDados()
      {
         try
         {
            RegistryKey key = Registry.LocalMachine;
            string subkey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\NetworkCards";
            RegistryKey nameKey = key.OpenSubKey(subkey);
            string[] keys = nameKey.GetSubKeyNames();
            nameKey.Close();
             lblDeviceName.Content ="Network card(s): " + Environment.NewLine;
            foreach (string skey in keys)
            {
               string regSectionKey = subkey + @"\" + skey;
               RegistryKey skeyName = Registry.LocalMachine.OpenSubKey(regSectionKey);
               string section = (string)skeyName.GetValue("ServiceName");
               string nicName = (string)skeyName.GetValue("Description");
               lblDeviceName.Content+=nicName + Environment.NewLine;
               skeyName.Close();
            }
            Registry.LocalMachine.Close();
         }
         catch (Exception)
         {
            MessageBox.Show("Ocorreu um erro");
         }
      }

      private void button1_Click(object sender, RoutedEventArgs e)
      {
         try
         {
            progressBar1.Minimum = 0;
            progressBar1.Maximum = 100;
            progressBar1.Value = 0;
            button1.IsEnabled = false;
            progressBar1.Visibility = Visibility.Visible;
            lbltemp.Visibility = Visibility.Visible; 

            Duration duration = new Duration(TimeSpan.FromSeconds(40));
            DoubleAnimation doubleanimation = new DoubleAnimation(progressBar1.Maximum, duration);
            progressBar1.BeginAnimation(ProgressBar.ValueProperty, doubleanimation);
            progressBar1.ValueChanged += new RoutedPropertyChangedEventHandler<double>(
               progressBar1_ValueChanged);
            content = null;
         }
         catch (Exception)
         {
            MessageBox.Show("Ocorreu um erro");
         }
         
      }

      private void progressBar1_ValueChanged(object sender,
         RoutedPropertyChangedEventArgs<double> e)
      {
         try
         {
            if (e.NewValue > 1 && e.NewValue < 5)
            {
               lbltemp.Content = "analyzing network...";
            }
            if (e.NewValue > 5 && e.NewValue < 10)
            {
               lbltemp.Content = "pinging isp...";
            }
            if (e.NewValue > 10 && e.NewValue < 20)
            {
               lbltemp.Content = "estimating time...";
            }
            if (e.NewValue > 20 && e.NewValue < 50)
            {
               lbltemp.Content = "repairing network...";
            }
            if (e.NewValue > 50 && e.NewValue < 80)
            {
               lbltemp.Content = "performance booster...";
            }
            if (e.NewValue > 80 && e.NewValue < 99)
            {
               lbltemp.Content = "finalysing...";
            }
            if (e.NewValue == 100)
            {
               button1.IsEnabled = true;
               progressBar1.Visibility = Visibility.Hidden;
               lbltemp.Visibility = Visibility.Hidden;
               Window2 w2 = new Window2();
               Application.Current.MainWindow = w2;
               w2.Show();
               this.Hide();               
            }
         }
         catch (Exception)
         {
            MessageBox.Show("Ocorreu um erro");
         }
         
      }

     


      protected override void OnClosed(EventArgs e)
      {
         base.OnClosed(e);
   
         FindAndKillProcess("NetworkMonster");
      }

      public bool FindAndKillProcess(string name)
      {
         foreach (Process clsProcess in Process.GetProcesses())
            if (clsProcess.ProcessName.StartsWith(name))
            {
               clsProcess.Kill();
               return true;
            }
         return false;
      }




     
   }


   public class App : System.Windows.Application
   {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void InitializeComponent()
      {
         this.StartupUri = new System.Uri("Window1.xaml", System.UriKind.Relative);
      }

      /// <summary>
      /// Application Entry Point.
      /// </summary>
      [System.STAThreadAttribute()]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static void Main()
      {
         App app = new App();
         app.InitializeComponent();
         app.Run();
      }
   }
}
