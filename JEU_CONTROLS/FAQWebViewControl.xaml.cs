/*
 * Shows the FAQ page named by Constants.FAQFile from the program's folder. A missing page is first
 * written there from the embedded English or French copy, as LanguageClass does with the language
 * files.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace JEU_CONTROLS
{
    /// <summary>
    /// Interaction logic for FAQWebViewControl.xaml
    /// </summary>
    public partial class FAQWebViewControl : UserControl
    {
        public FAQWebViewControl()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                string faqPath = Path.Combine(Constants.LocalPath, Constants.FAQFile);
                if (!File.Exists(faqPath))
                {
                    File.WriteAllText(faqPath, Constants.FAQFile == "sj_faq_en.html" ? JEU_CONTROLS.Properties.Resources.sj_faq_en : JEU_CONTROLS.Properties.Resources.sj_faq_fr);
                }
                webFAQ.Navigate(new Uri(faqPath));
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "FAQWebViewControl UserControl_Loaded : " + ex.Message);
            }
        }

        private void btn_close_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Window.GetWindow(this).Close();
            }
            catch (Exception ex)
            {
                Constants.WriteLog(Constants.Logfilename, "FAQWebViewControl btn_close_Click : " + ex.Message);
            }
        }
    }
}
