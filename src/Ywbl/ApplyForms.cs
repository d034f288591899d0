using GarvedexEntity;
using GarvedexUtilities.Common;
using GarvedexUtilities.Form;

namespace DalmeVio.Ywbl
{
    /// <summary>CA新办 ("01"): no key; customer type, name and ID number are entered.</summary>
    public class NewForm : ApplyForm
    {
        public NewForm() : base(new StepEntity { trafficType = "01", cusType = "01", orderSource = Program.configEntity.OrderSource, stepType = "01" }, "CA新办") { }
        protected override bool NeedKey => false;
        protected override bool CusEditable => true;
        private bool IsPerson => stepEntity.cusType == "02";
        protected override bool CheckCus()
        {
            return FormHelper.ValidateEmpty(txtCusName, "客户名称")
                && (IsPerson ? FormHelper.ValidateValue(txtCusZjhm, ValidateHelper.enumValidateType.身份证号, "证件号码")
                             : FormHelper.ValidateEmpty(txtCusZjhm, "证件号码"));
        }
        protected override string ZjlxName => IsPerson ? "身份证" : "统一社会信用代码";
    }

    /// <summary>CA延期（重新申请） ("31"): a new certificate for the key's customer.</summary>
    public class DeferApplyForm : ApplyForm
    {
        public DeferApplyForm(StepEntity stepEntity) : base(stepEntity, "CA延期（重新申请）") { }
    }

    /// <summary>CA换锁 ("05" or "53"): the order is marked as a key swap.</summary>
    public class HSForm : ApplyForm
    {
        public HSForm(StepEntity stepEntity) : base(stepEntity, "CA换锁") { }
        protected override void SetOrder(OrderEntity order)
        {
            order.ishs = "1";
        }
    }

    /// <summary>CA变更 ("41"): the new customer name and ID number are entered.</summary>
    public class BgSqForm : ApplyForm
    {
        public BgSqForm(StepEntity stepEntity) : base(stepEntity, "CA变更") { }
        protected override bool CusEditable => true;
        protected override bool CheckCus()
        {
            return FormHelper.ValidateEmpty(txtCusName, "客户名称") && FormHelper.ValidateEmpty(txtCusZjhm, "证件号码");
        }
        protected override void SetOrder(OrderEntity order)
        {
            // JxblForm.ModifyXsSeal keeps the old seal's end date and project.
            order.oldsealdate = Cert.NotAfterSystemTime;
            order.oldprojectname = labItemName.Text;
        }
    }

    /// <summary>CA补发 ("21"): the certificate is reissued on the key.</summary>
    public class BBCertSqForm : ApplyForm
    {
        public BBCertSqForm(StepEntity stepEntity) : base(stepEntity, "CA补发") { }
    }
}
