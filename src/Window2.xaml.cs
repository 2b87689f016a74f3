using System;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;

namespace WPFRollingMonitorDemonstration
{
   /// <summary>
   /// Interaction logic for Window2.xaml
   /// </summary>
   public partial class Window2 : Window
   {
      public Window2()
      {
         InitializeComponent();
      }
      private void Button_Click(object sender, RoutedEventArgs e)
      {
         try
         {            
            Process.Start("http://www.techblog.example");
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
}
