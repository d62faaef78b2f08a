using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Общие сведения об этой сборке предоставляются следующим набором
// управляющих атрибутов. Измените их, чтобы изменить
// сведения, связанные со сборкой.
[assembly: AssemblyTitle("RunAcceleration")]
[assembly: AssemblyDescription("Smooth acceleration of running speed.")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("RunAcceleration")]
[assembly: AssemblyCopyright("Copyright ©  2023")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// Установка параметра ComVisible в значение false делает типы в этой сборке невидимыми
// для COM-компонентов. Если вам требуется обратиться к типу в этой сборке через
// COM, задайте атрибуту ComVisible значение true для этого типа.
[assembly: ComVisible(false)]

// Следующий GUID служит для идентификации библиотеки typelib, если этот проект будет видимым для COM-систем
[assembly: Guid("c62f7831-c36b-4062-95b2-bda7de1e5dc9")]

// Сведения о версии сборки состоят из следующих четырех значений:
//
//      Основной номер версии
//      Дополнительный номер версии
//      Номер сборки
//      Редакция
//
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
