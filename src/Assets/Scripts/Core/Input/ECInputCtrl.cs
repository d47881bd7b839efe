    //输入控制: 输入过滤器(ECInputFilter)所属的控制者
    public class ECInputCtrl
    {
    }
