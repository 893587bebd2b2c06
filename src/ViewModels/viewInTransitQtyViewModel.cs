/*
 * Holds one in-transit quantity row for display. A constructor copies the store, SKU, sizes,
 * color, description and inbound and outbound transit quantities from a viewInTransitQty entity,
 * and every property setter calls NotifyPropertyChanged with its own name.
 */
using System.ComponentModel;
using RT2_5.Models;
using EntityServices.Interfaces;

namespace EntityServices.ViewModels
{
  public class viewInTransitQtyViewModel : BaseViewModel
  {
    private string _storeName;
    private decimal _inboundTransitQty;
    private long _invStoreQtyId;
    private decimal _outboundTransitQty;
    private string _size1;
    private string _color;
    private string _size2;
    private string _description;
    private string _sku;
    private string _skuExtended;

    /// <summary>
    /// Leaves strings null and quantities zero, for callers that set the properties themselves.
    /// </summary>
    public viewInTransitQtyViewModel() { }

    /// <summary>
    /// Assigns through the properties rather than the fields, so each copied value also raises its
    /// change notification; both transit quantities are cast to decimal as they are copied.
    /// </summary>
    public viewInTransitQtyViewModel(viewInTransitQty viewInTransitQty)
    {
      this.StoreName = viewInTransitQty.StoreName;
      this.InboundTransitQty = (decimal)viewInTransitQty.InboundTransitQty;
      this.InvStoreQtyId = viewInTransitQty.InvStoreQtyId;
      this.OutboundTransitQty = (decimal)viewInTransitQty.OutboundTransitQty;
      this.Color = viewInTransitQty.Color;
      this.Size1 = viewInTransitQty.Size1;
      this.Size2 = viewInTransitQty.Size2;
      this.Description = viewInTransitQty.Description;
      this.Sku = viewInTransitQty.Sku;
      this.SkuExtended = viewInTransitQty.SkuExtended;
    }

    public string StoreName
    {
      get
      {
        return _storeName;
      }
      set
      {
        _storeName = value;
        // The name passed must match the property name exactly, or listeners bound to StoreName
        // miss the change. The notification fires on every assignment, even when the value is
        // unchanged, and the same holds for every setter below.
        NotifyPropertyChanged("StoreName");
      }
    }

    public decimal InboundTransitQty
    {
      get
      {
        return _inboundTransitQty;
      }
      set
      {
        _inboundTransitQty = value;
        NotifyPropertyChanged("InboundTransitQty");
      }
    }

    public long InvStoreQtyId
    {
      get
      {
        return _invStoreQtyId;
      }
      set
      {
        _invStoreQtyId = value;
        NotifyPropertyChanged("InvStoreQtyId");
      }
    }

    public decimal OutboundTransitQty
    {
      get
      {
        return _outboundTransitQty;
      }
      set
      {
        _outboundTransitQty = value;
        NotifyPropertyChanged("OutboundTransitQty");
      }
    }

    public string Color
    {
      get
      {
        return _color;
      }
      set
      {
        _color = value;
        NotifyPropertyChanged("Color");
      }
    }

    public string Size1
    {
      get
      {
        return _size1;
      }
      set
      {
        _size1 = value;
        NotifyPropertyChanged("Size1");
      }
    }

    public string Size2
    {
      get
      {
        return _size2;
      }
      set
      {
        _size2 = value;
        NotifyPropertyChanged("Size2");
      }
    }

    public string Description
    {
      get
      {
        return _description;
      }
      set
      {
        _description = value;
        NotifyPropertyChanged("Description");
      }
    }

    public string Sku
    {
      get
      {
        return _sku;
      }
      set
      {
        _sku = value;
        NotifyPropertyChanged("Sku");
      }
    }

    public string SkuExtended
    {
      get
      {
        return _skuExtended;
      }
      set
      {
        _skuExtended = value;
        NotifyPropertyChanged("SkuExtended");
      }
    }
  }
}
