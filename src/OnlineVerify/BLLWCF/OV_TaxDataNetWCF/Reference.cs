using System;

namespace Pelbevio.eTax.OnlineVerify.BLLWCF.OV_TaxDataNetWCF
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "WcfMsg", Namespace = "http://schemas.datacontract.org/2004/07/Pelbevio.eTax.WCFSvr")]
    [System.SerializableAttribute()]
    public class WcfMsg : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValueField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Flag
        {
            get
            {
                return this.FlagField;
            }
            set
            {
                if ((this.FlagField.Equals(value) != true))
                {
                    this.FlagField = value;
                    this.RaisePropertyChanged("Flag");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value
        {
            get
            {
                return this.ValueField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ValueField, value) != true))
                {
                    this.ValueField = value;
                    this.RaisePropertyChanged("Value");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class OV_TaxDataNetWCFClient : global::System.ServiceModel.ClientBase<IOV_TaxDataNetWCF>, IOV_TaxDataNetWCF
    {

        public OV_TaxDataNetWCFClient()
        {
        }

        public OV_TaxDataNetWCFClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public OV_TaxDataNetWCFClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public OV_TaxDataNetWCFClient(string endpointConfigurationName, global::System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public OV_TaxDataNetWCFClient(global::System.ServiceModel.Channels.Binding binding, global::System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public WcfMsg ExecOpr(Pelbevio.eTax.OnlineVerify.IBLL.EnumOV_TaxDataNet oprtype, object[] parmlst)
        {
            return base.Channel.ExecOpr(oprtype, parmlst);
        }
    }
}
