namespace UIConfigurator.View.Observer
{
    partial class TextBoxObserver
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
