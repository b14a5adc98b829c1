/*
 * Adapts parameterless execute and can-execute delegates to the object-parameter base command
 * through lambdas that ignore the parameter.
 */
using System;

namespace SirenSetting.ViewModels
{
    public class DelegateCommand : DelegateCommand<object>
    {
        // コンストラクタ
        public DelegateCommand(Action executeMethod)
            : base(_ => executeMethod()) { }

        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
            : base(_ => executeMethod(), _ => canExecuteMethod()) { }
    }
}
