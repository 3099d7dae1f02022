// 参照側の using 宣言を成立させるための名前空間（中身は未使用）
namespace KentanFutanLibrary.Class.Struct { internal static class NamespaceMarker { } }
namespace KentanFutanLibrary.Class.StringUtil { internal static class NamespaceMarker { } }
namespace KentanFutanLibrary.Class.Attribute { internal static class NamespaceMarker { } }
