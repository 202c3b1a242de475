/*
 * Defines the object handed to page scripts; showMessage ignores its message.
 */
namespace PK10.Main
{
    //js调用c# 对象类
    public class CallbackObjectForJs
    {
        public void showMessage(string msg)
        {
        }
    }
}
