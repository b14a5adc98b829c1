using System;
using SirenSetting.ViewModels;

namespace BindingLibrary
{
    /// <summary>
    /// Command whose action takes the command parameter; it can always execute.
    /// </summary>
    public class RelayCommand : DelegateCommand<object>
    {
        public RelayCommand(Action<object> execute)
            : base(execute) { }
    }
}
