/*
 * A Grid-based overlay that shows an error chosen by key, fades in, and ends the process when its
 * Okay button is clicked. Run looks up the message and title strings in resources named
 * "Err:<key>" and "Err:<key>Title". If no title is found, it falls back to a shared failed title.
 * It then starts the fade-in storyboard that the constructor cached.
 */
namespace PelroLix.Pages {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    
    
    /// <summary>
    /// Error
    /// </summary>
    public partial class Error : Grid {
        /// <summary>
        /// Both storyboards are looked up once in the constructor and stay null if the resource is
        /// missing, which is why Run checks before calling Begin.
        /// </summary>
        private Storyboard FadeInStoryboard;
        private Storyboard FadeOutStoryboard;
        
        /// <summary>
        /// IsShowingProperty
        /// </summary>
        public static readonly DependencyProperty IsShowingProperty = DependencyProperty.Register("IsShowing", typeof(bool), typeof(Error), new PropertyMetadata(false));
        
        /// <summary>
        /// ErrorMessageProperty
        /// </summary>
        public static readonly DependencyProperty ErrorMessageProperty = DependencyProperty.Register("ErrorMessage", typeof(string), typeof(Error), new PropertyMetadata(""));
        
        /// <summary>
        /// ErrorTitleProperty
        /// </summary>
        public static readonly DependencyProperty ErrorTitleProperty = DependencyProperty.Register("ErrorTitle", typeof(string), typeof(Error), new PropertyMetadata(""));
        
        /// <summary>
        /// IsShowing
        /// </summary>
        public bool IsShowing {
            get {
                return (bool)this.GetValue(IsShowingProperty);
            }
            set {
                this.SetValue(IsShowingProperty, value);
            }
        }
        
        /// <summary>
        /// ErrorMessage
        /// </summary>
        public string ErrorMessage {
            get {
                return (string)this.GetValue(ErrorMessageProperty);
            }
            set {
                this.SetValue(ErrorMessageProperty, value);
            }
        }
        
        /// <summary>
        /// ErrorTitle
        /// </summary>
        public string ErrorTitle {
            get {
                return (string)this.GetValue(ErrorTitleProperty);
            }
            set {
                this.SetValue(ErrorTitleProperty, value);
            }
        }
        
        /// <summary>
        /// Error
        /// </summary>
        public Error() {
            this.InitializeComponent();
            // Making the control its own DataContext lets bindings with no explicit source resolve
            // against IsShowing, ErrorMessage and ErrorTitle.
            this.DataContext = this;
            this.FadeInStoryboard = this.TryFindResource("FadeInStoryboard") as Storyboard;
            this.FadeOutStoryboard = this.TryFindResource("FadeOutStoryboard") as Storyboard;
        }
        
        /// <summary>
        /// Run
        /// </summary>
        public void Run(string key) {
            // TryFindResource gives null when nothing is found, and "as string" gives null for a
            // non-string resource, so ErrorMessage can end up null. For example, key "Network"
            // looks up "Err:Network" here and "Err:NetworkTitle" on the next line.
            this.ErrorMessage = (this.TryFindResource(string.Format("Err:{0}", key)) as string);
            this.ErrorTitle = (this.TryFindResource(string.Format("Err:{0}Title", key)) as string);
            // A missing or empty title falls back to "Err:FailedTitle", which can itself be null
            // if that resource is absent.
            if (string.IsNullOrEmpty(this.ErrorTitle)) {
                this.ErrorTitle = (this.TryFindResource("Err:FailedTitle") as string);
            }
            if (this.FadeInStoryboard != null) {
                this.FadeInStoryboard.Begin();
            }
        }
        
        /// <summary>
        /// Event on FadeInStoryboard.Completed
        /// </summary>
        private void FadeInStoryboard_Completed(object sender, EventArgs e) {
        }
        
        /// <summary>
        /// Event on FadeOutStoryboard.Completed
        /// </summary>
        private void FadeOutStoryboard_Completed(object sender, EventArgs e) {
        }
        
        /// <summary>
        /// Event on Okay button
        /// </summary>
        private void btn_Okay_Click(object sender, RoutedEventArgs e) {
            // Clicking Okay terminates the whole process with exit code 0 rather than just hiding
            // the overlay.
            Environment.Exit(0);
        }
    }
}
