namespace rensaren.core
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Globalization;
    using System.Linq;
	using System.Threading.Tasks;
	using System.Windows.Threading;
	using CefSharp;
	using CefSharp.Wpf;
	using Newtonsoft.Json;

	/// <summary>
	/// Класс с функциями для работы с разными веб-страницами.
	/// </summary>
	public static class WebpageHelper
	{
		/// <summary>
		/// Константа для хранения таймаута выполнения JavaScript запроса к загруженной веб-странице.
		/// </summary>
		private const int JAVASCRIPT_EXECUTE_TIMEOUT_MILLISECONDS = 15000;

		/// <summary>
		/// (JavaScript) Получает координаты x и y указанного элемента страницы.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="elementTagName">Тег элемента, координаты которого необходимо получить.</param>
		/// <param name="indicatorAttributeName">Название атрибута, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValue">Значение атрибута, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValueComparisonType">Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).</param>
		/// <param name="frameUrlPart">Часть URL фрейма страницы для его обнаружения, если ожидаемый элемент находится внутри фрейма страницы (<i>иначе будет взят корневой фрейм страницы</i>). Если передана пустая строка, то элемент будет искаться в корневом фрейме.</param>
		/// <returns>Возвращает точку (координаты) найденного элемента, если таковой был найден, иначе - координаты (0, 0).</returns>
		public static Point GetCoordinatesOfElementOnPage(ChromiumWebBrowserWithScreenshotSupport browserControl, string elementTagName, string indicatorAttributeName, string indicatorAttributeValue, ComparisonType indicatorAttributeValueComparisonType = ComparisonType.Equal, string frameUrlPart = "")
		{
			// Before comparing, the page side collapses runs of whitespace to one space, trims,
			// and lowercases each attribute value. The argument is prepared here so both sides are
			// in the same form. An argument that kept an upper-case letter could never equal the
			// lowercased page value.
			indicatorAttributeValue = indicatorAttributeValue.RemoveExtraWhitespaces().ToLower();

			string javaScriptFunctionBodyText = string.Empty;

			// A fresh name on every call keeps the declared function from clashing with names the
			// page already uses or with functions declared by earlier calls.
			string randomFunctionName = InjectedFunctionNameGenerate();

			// Only Equal and Contain build a script. Start, or any other value, leaves the script
			// text empty.
			if (indicatorAttributeValueComparisonType == ComparisonType.Equal)
			{
				// Values are inserted inside double-quoted JavaScript string literals without
				// escaping. A tag name, attribute name or value must not contain a double quote, a
				// backslash or a line break, or the script changes meaning or fails to parse. In
				// this verbatim interpolated string, {{ and }} produce literal braces and ""
				// produces one quote.
				javaScriptFunctionBodyText =
$@"function {randomFunctionName}() 
{{ 

// *** Проверка IsTrusted.
//document.addEventListener('click', function(event) {{
//  if (event.isTrusted) {{
//    alert('isTrusted');
//  }} else {{
//    alert('НЕ isTrusted');
//  }}
//}});

// *** Отображение координат нажатия.
//document.addEventListener('click', function(event) {{
//    alert(event.clientX + ':' + event.clientY);
//}});

    var inputs = document.getElementsByTagName(""{elementTagName}"");

    for (var i = 0; i < inputs.length; i++) 
    {{
        if (inputs[i].getAttribute(""{indicatorAttributeName}"") != null && inputs[i].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{indicatorAttributeValue}"")
        {{
            var elementRect = inputs[i].getBoundingClientRect();

            return Math.round(elementRect.left) + ':' + Math.round(elementRect.top);
        }}
    }}
}}

{randomFunctionName}();
";
			}
			else if (indicatorAttributeValueComparisonType == ComparisonType.Contain)
			{
				// With Contain, the prepared value is searched as a substring of the normalized
				// attribute value. An empty value matches the first element that has the attribute
				// at all, because indexOf("") is 0.
				javaScriptFunctionBodyText =
$@"function {randomFunctionName}() 
{{ 
    var inputs = document.getElementsByTagName(""{elementTagName}"");

    for (var i = 0; i < inputs.length; i++) 
    {{
        if (inputs[i].getAttribute(""{indicatorAttributeName}"") != null && inputs[i].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{indicatorAttributeValue}"") > -1)
        {{
            var elementRect = inputs[i].getBoundingClientRect();

            return Math.round(elementRect.left) + ':' + Math.round(elementRect.top);
        }}
    }}
}}

{randomFunctionName}();
";
			}

			// frameUrlPart picks which frame's document is searched. An empty string means the
			// main frame.
			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, frameUrlPart);

			// The default Point is (0, 0), and it is returned when nothing matches or the script
			// fails. An element whose rounded top-left corner really is at (0, 0) gives the same
			// value, so callers cannot use it alone to tell "found" from "not found".
			Point resultPoint = new Point();

			if (string.IsNullOrEmpty(result) == false)
			{
				int javaScriptOffsetsLeft;
				// Split(':')[0] always exists, even when there is no colon. A failed TryParse
				// leaves the output at 0. NumberStyles.Integer allows a leading sign, so "-15:200"
				// parses to (-15, 200) for an element scrolled above or left of the viewport.
				int.TryParse(result.Split(':')[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out javaScriptOffsetsLeft);
				int javaScriptOffsetsTop;
				// The Contains check keeps Split(':')[1] from being read when the text has no
				// colon. In that case top is parsed from an empty string and stays 0.
				int.TryParse(result.Contains(":") ? result.Split(':')[1] : string.Empty, NumberStyles.Integer, CultureInfo.InvariantCulture, out javaScriptOffsetsTop);

				// For example, the script result "120:348" becomes (120, 348). The coordinates
				// come from getBoundingClientRect in the frame where the script ran. They are
				// relative to that frame's viewport, not to the document or the browser window,
				// and they change with scrolling.
				resultPoint = new Point(javaScriptOffsetsLeft, javaScriptOffsetsTop);
			}

			return resultPoint;
		}

		/// <summary>
		/// (JavaScript) Получает координаты x и y указанного элемента страницы.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="parentElementTagName">Тэг родительского элемента, в рамках которого нужно искать нужный элемент.</param>
		/// <param name="parentElementIndicatorAttributeName">Название атрибута родительского элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="parentElementIndicatorAttributeValue">Значение атрибута родительского элемента, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="elementToFindTagName">Тэг внутреннего элемента родительского, координаты которого необходимо получить.</param>
		/// <param name="elementToFindIndicatorAttributeName">Название атрибута внутреннего элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="elementToFindIndicatorAttributeValue">Значение атрибута внутреннего элемента, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValueComparisonType">Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).</param>
		/// <param name="frameUrlPart">Часть URL фрейма страницы для его обнаружения, если ожидаемый элемент находится внутри фрейма страницы (<i>иначе будет взят корневой фрейм страницы</i>). Если передана пустая строка, то элемент будет искаться в корневом фрейме.</param>
		/// <returns>Возвращает точку (координаты) найденного элемента, если таковой был найден, иначе - координаты (0, 0).</returns>
		public static Point GetCoordinatesOfNestedElementOnPage(ChromiumWebBrowserWithScreenshotSupport browserControl, string parentElementTagName, string parentElementIndicatorAttributeName, string parentElementIndicatorAttributeValue, string elementToFindTagName, string elementToFindIndicatorAttributeName, string elementToFindIndicatorAttributeValue, ComparisonType indicatorAttributeValueComparisonType = ComparisonType.Equal, string frameUrlPart = "")
		{
			// Both values are prepared because both levels are compared in lowercased form. One
			// comparison type governs both levels.
			elementToFindIndicatorAttributeValue = elementToFindIndicatorAttributeValue.RemoveExtraWhitespaces().ToLower();
			parentElementIndicatorAttributeValue = parentElementIndicatorAttributeValue.RemoveExtraWhitespaces().ToLower();

			string javaScriptFunctionBodyText = string.Empty;

			string randomFunctionName = InjectedFunctionNameGenerate();

			if (indicatorAttributeValueComparisonType == ComparisonType.Equal)
			{
				// getElementsByTagName on an element returns descendants at any depth, not only
				// direct children. Parents are tried in document order. A parent with no matching
				// descendant is skipped and the search goes on, and the first matching descendant
				// inside the first parent that has one is returned.
				javaScriptFunctionBodyText =
$@"function {randomFunctionName}() 
{{ 
    // Получение и перебор родительских элементов.
    var parentItems = document.getElementsByTagName(""{parentElementTagName}"");

    for (var i = 0; i < parentItems.length; i++) 
    {{
        if (parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"") != null && parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{parentElementIndicatorAttributeValue}"")
        {{
            // Получение и перебор элементов, вложенных в родительский.
            var nestedItems = parentItems[i].getElementsByTagName(""{elementToFindTagName}"");

            for (var j = 0; j < nestedItems.length; j++) 
            {{
                if (nestedItems[j].getAttribute(""{elementToFindIndicatorAttributeName}"") != null && nestedItems[j].getAttribute(""{elementToFindIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{elementToFindIndicatorAttributeValue}"")
                {{
                    var elementRect = nestedItems[j].getBoundingClientRect();

                    return Math.round(elementRect.left) + ':' + Math.round(elementRect.top);
                }}
            }}
        }}
    }} 
}}

{randomFunctionName}();
";
			}
			else if (indicatorAttributeValueComparisonType == ComparisonType.Contain)
			{
				javaScriptFunctionBodyText =
$@"function {randomFunctionName}() 
{{ 
    // Получение и перебор родительских элементов.
    var parentItems = document.getElementsByTagName(""{parentElementTagName}"");

    for (var i = 0; i < parentItems.length; i++) 
    {{
        if (parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"") != null && parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{parentElementIndicatorAttributeValue}"") > -1)
        {{
            // Получение и перебор элементов, вложенных в родительский.
            var nestedItems = parentItems[i].getElementsByTagName(""{elementToFindTagName}"");

            for (var j = 0; j < nestedItems.length; j++) 
            {{
                if (nestedItems[j].getAttribute(""{elementToFindIndicatorAttributeName}"") != null && nestedItems[j].getAttribute(""{elementToFindIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{elementToFindIndicatorAttributeValue}"") > -1)
                {{
                    var elementRect = nestedItems[j].getBoundingClientRect();

                    return Math.round(elementRect.left) + ':' + Math.round(elementRect.top);
                }}
            }}
        }}
    }} 
}}

{randomFunctionName}();
";
			}

			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, frameUrlPart);

			Point resultPoint = new Point();

			if (string.IsNullOrEmpty(result) == false)
			{
				int javaScriptOffsetsLeft;
				int.TryParse(result.Split(':')[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out javaScriptOffsetsLeft);
				int javaScriptOffsetsTop;
				int.TryParse(result.Contains(":") ? result.Split(':')[1] : string.Empty, NumberStyles.Integer, CultureInfo.InvariantCulture, out javaScriptOffsetsTop);

				resultPoint = new Point(javaScriptOffsetsLeft, javaScriptOffsetsTop);
			}

			return resultPoint;
		}

		/// <summary>
		/// (JavaScript) Получает координаты x и y указанного элемента страницы.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="parentElementTagName">Тэг родительского элемента, в рамках которого нужно искать нужный элемент.</param>
		/// <param name="parentElementIndicatorAttributeName">Название атрибута родительского элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="parentElementIndicatorAttributeValue">Значение атрибута родительского элемента, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="elementToFindTagName">Тэг внутреннего элемента родительского, координаты которого необходимо получить.</param>
		/// <param name="elementToFindIndicatorAttributeName">Название атрибута внутреннего элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="elementToFindIndicatorAttributeValue">Значение атрибута внутреннего элемента, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValueComparisonType">Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).</param>
		/// <returns>Возвращает точку (координаты) найденного элемента, если таковой был найден, иначе - координаты (0, 0).</returns>
		public static Point GetCoordinatesOfLastNestedElementOnPage(ChromiumWebBrowserWithScreenshotSupport browserControl, string parentElementTagName, string parentElementIndicatorAttributeName, string parentElementIndicatorAttributeValue, string elementToFindTagName, string elementToFindIndicatorAttributeName, string elementToFindIndicatorAttributeValue, ComparisonType indicatorAttributeValueComparisonType = ComparisonType.Equal)
		{
			elementToFindIndicatorAttributeValue = elementToFindIndicatorAttributeValue.RemoveExtraWhitespaces().ToLower();
			parentElementIndicatorAttributeValue = parentElementIndicatorAttributeValue.RemoveExtraWhitespaces().ToLower();

			string javaScriptFunctionBodyText = string.Empty;

			string randomFunctionName = InjectedFunctionNameGenerate();

			if (indicatorAttributeValueComparisonType == ComparisonType.Equal)
			{
				// The inner loop counts down from the last index. Within the first matching parent
				// that has any matching descendant, the last matching descendant in document order
				// is returned; a later parent is tried only if earlier ones have none. For
				// example, with matching descendants at indexes 0, 2 and 5, index 5 is used.
				javaScriptFunctionBodyText =
$@"function {randomFunctionName}() 
{{ 
    // Получение и перебор родительских элементов.
    var parentItems = document.getElementsByTagName(""{parentElementTagName}"");

    for (var i = 0; i < parentItems.length; i++) 
    {{
        if (parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"") != null && parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{parentElementIndicatorAttributeValue}"")
        {{
            // Получение и перебор элементов, вложенных в родительский.
            var nestedItems = parentItems[i].getElementsByTagName(""{elementToFindTagName}"");

            for (var j = nestedItems.length - 1; j >= 0; j--) 
            {{
                if (nestedItems[j].getAttribute(""{elementToFindIndicatorAttributeName}"") != null && nestedItems[j].getAttribute(""{elementToFindIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{elementToFindIndicatorAttributeValue}"")
                {{
                    var elementRect = nestedItems[j].getBoundingClientRect();

                    return Math.round(elementRect.left) + ':' + Math.round(elementRect.top);
                }}
            }}
        }}
    }} 
}}

{randomFunctionName}();
";
			}
			else if (indicatorAttributeValueComparisonType == ComparisonType.Contain)
			{
				javaScriptFunctionBodyText =
$@"function {randomFunctionName}() 
{{ 
    // Получение и перебор родительских элементов.
    var parentItems = document.getElementsByTagName(""{parentElementTagName}"");

    for (var i = 0; i < parentItems.length; i++) 
    {{
        if (parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"") != null && parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{parentElementIndicatorAttributeValue}"") > -1)
        {{
            // Получение и перебор элементов, вложенных в родительский.
            var nestedItems = parentItems[i].getElementsByTagName(""{elementToFindTagName}"");

            for (var j = nestedItems.length - 1; j >= 0; j--) 
            {{
                if (nestedItems[j].getAttribute(""{elementToFindIndicatorAttributeName}"") != null && nestedItems[j].getAttribute(""{elementToFindIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{elementToFindIndicatorAttributeValue}"") > -1)
                {{
                    var elementRect = nestedItems[j].getBoundingClientRect();

                    return Math.round(elementRect.left) + ':' + Math.round(elementRect.top);
                }}
            }}
        }}
    }} 
}}

{randomFunctionName}();
";
			}

			// This method takes no frame argument and always searches the main frame.
			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, "");

			Point resultPoint = new Point();

			if (string.IsNullOrEmpty(result) == false)
			{
				int javaScriptOffsetsLeft;
				int.TryParse(result.Split(':')[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out javaScriptOffsetsLeft);
				int javaScriptOffsetsTop;
				int.TryParse(result.Contains(":") ? result.Split(':')[1] : string.Empty, NumberStyles.Integer, CultureInfo.InvariantCulture, out javaScriptOffsetsTop);

				resultPoint = new Point(javaScriptOffsetsLeft, javaScriptOffsetsTop);
			}

			return resultPoint;
		}

		/// <summary>
		/// (JavaScript) Получает координаты x и y указанного элемента страницы.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="rootElementTagName">Тэг корневого элемента, в рамках которого нужно искать родительский.</param>
		/// <param name="rootElementIndicatorAttributeName">Название атрибута корневого элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="rootElementIndicatorAttributeValue">Значение атрибута корневого элемента, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="parentElementTagName">Тэг родительского элемента, в рамках которого нужно искать нужный элемент.</param>
		/// <param name="parentElementIndicatorAttributeName">Название атрибута родительского элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="parentElementIndicatorAttributeValue">Значение атрибута родительского элемента, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="elementToFindTagName">Тэг внутреннего элемента родительского, координаты которого необходимо получить.</param>
		/// <param name="elementToFindIndicatorAttributeName">Название атрибута внутреннего элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="elementToFindIndicatorAttributeValue">Значение атрибута внутреннего элемента, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValueComparisonType">Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).</param>
		/// <param name="frameUrlPart">Часть URL фрейма страницы для его обнаружения, если ожидаемый элемент находится внутри фрейма страницы (<i>иначе будет взят корневой фрейм страницы</i>). Если передана пустая строка, то элемент будет искаться в корневом фрейме.</param>
		/// <returns>Возвращает точку (координаты) найденного элемента, если таковой был найден, иначе - координаты (0, 0).</returns>
		public static Point GetCoordinatesOfNestedElementWithRootOnPage(ChromiumWebBrowserWithScreenshotSupport browserControl, string rootElementTagName, string rootElementIndicatorAttributeName, string rootElementIndicatorAttributeValue, string parentElementTagName, string parentElementIndicatorAttributeName, string parentElementIndicatorAttributeValue, string elementToFindTagName, string elementToFindIndicatorAttributeName, string elementToFindIndicatorAttributeValue, ComparisonType indicatorAttributeValueComparisonType = ComparisonType.Equal, string frameUrlPart = "")
		{
			// rootElementIndicatorAttributeValue is not prepared here, while the page side
			// lowercases the root attribute. Callers must pass it already in lower case with
			// single spaces for an Equal match.
			parentElementIndicatorAttributeValue = parentElementIndicatorAttributeValue.RemoveExtraWhitespaces().ToLower();
			elementToFindIndicatorAttributeValue = elementToFindIndicatorAttributeValue.RemoveExtraWhitespaces().ToLower();
			// Only whitespace is removed from the root tag name. getElementsByTagName matches HTML
			// tag names regardless of case.
			rootElementTagName = rootElementTagName.RemoveExtraWhitespaces();

			string javaScriptFunctionBodyText = string.Empty;

			string randomFunctionName = InjectedFunctionNameGenerate();

			if (indicatorAttributeValueComparisonType == ComparisonType.Equal)
			{
				// Each of the three levels searches descendants at any depth. The first match is
				// returned, scanning roots, then parents, then elements, each in document order.
				javaScriptFunctionBodyText =
$@"function {randomFunctionName}() 
{{ 
    // Получение и перебор корневых элементов.
    var rootItems = document.getElementsByTagName(""{rootElementTagName}"");

    for (var r = 0; r < rootItems.length; r++) 
    {{
        if (rootItems[r].getAttribute(""{rootElementIndicatorAttributeName}"") != null && rootItems[r].getAttribute(""{rootElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{rootElementIndicatorAttributeValue}"")
        {{
            // Получение и перебор родительских элементов.
            var parentItems = rootItems[r].getElementsByTagName(""{parentElementTagName}"");

            for (var i = 0; i < parentItems.length; i++) 
            {{
                if (parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"") != null && parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{parentElementIndicatorAttributeValue}"")
                {{
                    // Получение и перебор элементов, вложенных в родительский.
                    var nestedItems = parentItems[i].getElementsByTagName(""{elementToFindTagName}"");

                    for (var j = 0; j < nestedItems.length; j++) 
                    {{
                        if (nestedItems[j].getAttribute(""{elementToFindIndicatorAttributeName}"") != null && nestedItems[j].getAttribute(""{elementToFindIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{elementToFindIndicatorAttributeValue}"")
                        {{
                            var elementRect = nestedItems[j].getBoundingClientRect();

                            return Math.round(elementRect.left) + ':' + Math.round(elementRect.top);
                        }}
                    }}
                }}
            }} 
        }}
    }}
}}

{randomFunctionName}();
";
			}
			else if (indicatorAttributeValueComparisonType == ComparisonType.Contain)
			{
				javaScriptFunctionBodyText =
$@"function {randomFunctionName}() 
{{ 
    // Получение и перебор корневых элементов.
    var rootItems = document.getElementsByTagName(""{rootElementTagName}"");

    for (var r = 0; r < rootItems.length; r++) 
    {{
        if (rootItems[r].getAttribute(""{rootElementIndicatorAttributeName}"") != null && rootItems[r].getAttribute(""{rootElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{rootElementIndicatorAttributeValue}"") > -1)
        {{
            // Получение и перебор родительских элементов.
            var parentItems = rootItems[r].getElementsByTagName(""{parentElementTagName}"");

            for (var i = 0; i < parentItems.length; i++) 
            {{
                if (parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"") != null && parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{parentElementIndicatorAttributeValue}"") > -1)
                {{
                    // Получение и перебор элементов, вложенных в родительский.
                    var nestedItems = parentItems[i].getElementsByTagName(""{elementToFindTagName}"");

                    for (var j = 0; j < nestedItems.length; j++) 
                    {{
                        if (nestedItems[j].getAttribute(""{elementToFindIndicatorAttributeName}"") != null && nestedItems[j].getAttribute(""{elementToFindIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{elementToFindIndicatorAttributeValue}"") > -1)
                        {{
                            var elementRect = nestedItems[j].getBoundingClientRect();

                            return Math.round(elementRect.left) + ':' + Math.round(elementRect.top);
                        }}
                    }}
                }}
            }} 
        }}
    }}
}}

{randomFunctionName}();
";
			}

			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, frameUrlPart);

			Point resultPoint = new Point();

			if (string.IsNullOrEmpty(result) == false)
			{
				int javaScriptOffsetsLeft;
				int.TryParse(result.Split(':')[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out javaScriptOffsetsLeft);
				int javaScriptOffsetsTop;
				int.TryParse(result.Contains(":") ? result.Split(':')[1] : string.Empty, NumberStyles.Integer, CultureInfo.InvariantCulture, out javaScriptOffsetsTop);

				resultPoint = new Point(javaScriptOffsetsLeft, javaScriptOffsetsTop);
			}

			return resultPoint;
		}

		/// <summary>
		/// (JavaScript) Получает координаты x и y указанного элемента страницы, в котором присутствует заданное значение.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="elementTagName">Тег элемента, координаты которого необходимо получить.</param>
		/// <param name="indicatorAttributeName">Название атрибута, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValue">Значение атрибута, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="value">Значение в искомом элементе</param>
		/// <param name="indicatorAttributeValueComparisonType">Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).</param>
		/// <param name="frameUrlPart">Часть URL фрейма страницы для его обнаружения, если ожидаемый элемент находится внутри фрейма страницы (<i>иначе будет взят корневой фрейм страницы</i>). Если передана пустая строка, то элемент будет искаться в корневом фрейме.</param>
		/// <returns>Возвращает точку (координаты) найденного элемента, если таковой был найден, иначе - координаты (0, 0).</returns>
		public static Point GetCoordinatesOfElementByValueOnPage(ChromiumWebBrowserWithScreenshotSupport browserControl, string elementTagName, string indicatorAttributeName, string indicatorAttributeValue, string value, ComparisonType indicatorAttributeValueComparisonType = ComparisonType.Equal, string frameUrlPart = "")
		{
			// The value is compared with textContent, which includes the text of all descendants,
			// collapsed and lowercased. Both the attribute and the text must match, and the
			// comparison type applies to both. For example, with Contain, "total" matches an
			// element whose text is "Order  Total: 5", which normalizes to "order total: 5".
			indicatorAttributeValue = indicatorAttributeValue.RemoveExtraWhitespaces().ToLower();
			value = value.RemoveExtraWhitespaces().ToLower();
			string javaScriptFunctionBodyText = string.Empty;

			string randomFunctionName = InjectedFunctionNameGenerate();

			if (indicatorAttributeValueComparisonType == ComparisonType.Equal)
			{
				javaScriptFunctionBodyText =
$@"function {randomFunctionName}() 
{{ 
    var inputs = document.getElementsByTagName(""{elementTagName}"");

    for (var i = 0; i < inputs.length; i++) 
    {{
        if (inputs[i].getAttribute(""{indicatorAttributeName}"") != null && inputs[i].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{indicatorAttributeValue}""
            && inputs[i].textContent != null && inputs[i].textContent.replace(/\s+/g,' ').trim().toLowerCase() == ""{value}"")
        {{
            var elementRect = inputs[i].getBoundingClientRect();

            return Math.round(elementRect.left) + ':' + Math.round(elementRect.top);
        }}
    }}
}}

{randomFunctionName}();
";
			}
			else if (indicatorAttributeValueComparisonType == ComparisonType.Contain)
			{
				javaScriptFunctionBodyText =
$@"function {randomFunctionName}() 
{{ 
    var inputs = document.getElementsByTagName(""{elementTagName}"");

    for (var i = 0; i < inputs.length; i++) 
    {{
        if (inputs[i].getAttribute(""{indicatorAttributeName}"") != null && inputs[i].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{indicatorAttributeValue}"") > -1
            && inputs[i].textContent != null && inputs[i].textContent.replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{value}"") > -1)
        {{
            var elementRect = inputs[i].getBoundingClientRect();

            return Math.round(elementRect.left) + ':' + Math.round(elementRect.top);
        }}
    }}
}}

{randomFunctionName}();
";
			}

			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, frameUrlPart);

			Point resultPoint = new Point();

			if (string.IsNullOrEmpty(result) == false)
			{
				int javaScriptOffsetsLeft;
				int.TryParse(result.Split(':')[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out javaScriptOffsetsLeft);
				int javaScriptOffsetsTop;
				int.TryParse(result.Contains(":") ? result.Split(':')[1] : string.Empty, NumberStyles.Integer, CultureInfo.InvariantCulture, out javaScriptOffsetsTop);

				resultPoint = new Point(javaScriptOffsetsLeft, javaScriptOffsetsTop);
			}

			return resultPoint;
		}

		/// <summary>
		/// (JavaScript) Проверяет, есть ли видимый элемент с заданными параметрами.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="elementTagName">Тег искомого элемента.</param>
		/// <param name="indicatorAttributeName">Название атрибута искомого элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValue">Значение атрибута, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValueComparisonType">Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).</param>
		/// <returns>Возвращает true, если элемент найден (и видим), иначе - false.</returns>
		internal static bool IsElementVisible(ChromiumWebBrowserWithScreenshotSupport browserControl, string elementTagName, string indicatorAttributeName, string indicatorAttributeValue, ComparisonType indicatorAttributeValueComparisonType = ComparisonType.Equal)
		{
			// Visible here means all of the following. The whole bounding box lies inside the
			// viewport. The computed display is not 'none', visibility is not 'hidden', and
			// opacity is not exactly '0'. offsetParent is not null. A partly scrolled-out element
			// counts as not visible: with a viewport 800 high, top 780 and height 40 give a bottom
			// of 820, which is greater than 800, so the result is false. offsetParent is also null
			// for position:fixed elements, so those report false. Only the main frame is searched.
			indicatorAttributeValue = indicatorAttributeValue.RemoveExtraWhitespaces().ToLower();

			string javaScriptFunctionBodyText = string.Empty;

			string randomFunctionName = InjectedFunctionNameGenerate();

			if (indicatorAttributeValueComparisonType == ComparisonType.Equal)
			{
				// A matching element that fails the checks does not end the search. The loop stops
				// at the first matching element that passes them.
				javaScriptFunctionBodyText =
$@"function {randomFunctionName}() 
{{ 
    var inputs = document.getElementsByTagName(""{elementTagName}"");
    var foundVisible = false;
    
    for (var i = 0; i < inputs.length; i++) 
    {{
        if (inputs[i].getAttribute(""{indicatorAttributeName}"") != null && 
            inputs[i].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{indicatorAttributeValue}"")
        {{
            // Используем Intersection Observer для синхронной проверки
            var rect = inputs[i].getBoundingClientRect();
            var isInViewport = (
                rect.top >= 0 &&
                rect.left >= 0 &&
                rect.bottom <= (window.innerHeight || document.documentElement.clientHeight) &&
                rect.right <= (window.innerWidth || document.documentElement.clientWidth)
            );
            
            // Проверяем CSS видимость
            var style = window.getComputedStyle(inputs[i]);
            var isCssVisible = !(
                style.display === 'none' ||
                style.visibility === 'hidden' ||
                style.opacity === '0'
            );
            
            if (isInViewport && isCssVisible && inputs[i].offsetParent !== null) {{
                foundVisible = true;
                break;
            }}
        }}
    }}
    
    return foundVisible;
}}

{randomFunctionName}();
";
			}
			else if (indicatorAttributeValueComparisonType == ComparisonType.Contain)
			{
				javaScriptFunctionBodyText =
$@"function {randomFunctionName}() 
{{ 
    var inputs = document.getElementsByTagName(""{elementTagName}"");
    var foundVisible = false;
    
    for (var i = 0; i < inputs.length; i++) 
    {{
        if (inputs[i].getAttribute(""{indicatorAttributeName}"") != null && 
            inputs[i].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{indicatorAttributeValue}"") > -1)
        {{
            // Используем Intersection Observer для синхронной проверки
            var rect = inputs[i].getBoundingClientRect();
            var isInViewport = (
                rect.top >= 0 &&
                rect.left >= 0 &&
                rect.bottom <= (window.innerHeight || document.documentElement.clientHeight) &&
                rect.right <= (window.innerWidth || document.documentElement.clientWidth)
            );
            
            // Проверяем CSS видимость
            var style = window.getComputedStyle(inputs[i]);
            var isCssVisible = !(
                style.display === 'none' ||
                style.visibility === 'hidden' ||
                style.opacity === '0'
            );
            
            if (isInViewport && isCssVisible && inputs[i].offsetParent !== null) {{
                foundVisible = true;
                break;
            }}
        }}
    }}
    
    return foundVisible;
}}

{randomFunctionName}();
";
			}

			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, "");
			// The script returns a boolean, which arrives as "True" or "False", hence the ToLower.
			// An empty result from a failure gives false.
			bool parsingResult = result.ToLower() == "true";

			return parsingResult;
		}

		/// <summary>
		/// (JavaScript) Проверяет, есть ли на странице видимый элемент с заданными параметрами в рамках родительского элемента.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="parentElementTagName">Тэг родительского элемента, в рамках которого нужно искать нужный элемент.</param>
		/// <param name="parentElementIndicatorAttributeName">Название атрибута родительского элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="parentElementIndicatorAttributeValue">Значение атрибута родительского элемента, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="elementTagName">Тэг внутреннего элемента родительского, координаты которого необходимо получить.</param>
		/// <param name="indicatorAttributeName">Название атрибута внутреннего элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValue">Значение атрибута внутреннего элемента, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValueComparisonType">Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).</param>
		/// <returns>Возвращает true, если элемент найден (и видим), иначе - false.</returns>
		internal static bool IsNestedElementVisible(
			ChromiumWebBrowserWithScreenshotSupport browserControl,
			string parentElementTagName,
			string parentElementIndicatorAttributeName,
			string parentElementIndicatorAttributeValue,
			string elementTagName,
			string indicatorAttributeName,
			string indicatorAttributeValue,
			ComparisonType indicatorAttributeValueComparisonType = ComparisonType.Equal)
		{
			// Only the element's value is prepared. The parent value is compared after whitespace
			// collapsing but without lowercasing on either side. The parent match is therefore
			// case-sensitive, and the argument must already have single spaces and no leading or
			// trailing spaces.
			indicatorAttributeValue = indicatorAttributeValue.RemoveExtraWhitespaces().ToLower();

			string javaScriptFunctionBodyText = string.Empty;

			string randomFunctionName = InjectedFunctionNameGenerate();

			if (indicatorAttributeValueComparisonType == ComparisonType.Equal)
			{
				// All matching parents are scanned. The function returns true at the first nested
				// element that passes the viewport and CSS checks. Only the main frame is
				// searched.
				javaScriptFunctionBodyText =
$@"function {randomFunctionName}() 
{{ 
    var parentItems = document.getElementsByTagName(""{parentElementTagName}"");

    for (var k = 0; k < parentItems.length; k++) 
    {{
        if (parentItems[k].getAttribute(""{parentElementIndicatorAttributeName}"") != null && parentItems[k].getAttribute(""{parentElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim() == ""{parentElementIndicatorAttributeValue}"")
        {{
            // Получение и перебор элементов, вложенных в родительский.
            var nestedItems = parentItems[k].getElementsByTagName(""{elementTagName}"");
            
            for (var i = 0; i < nestedItems.length; i++) 
            {{
                if (nestedItems[i].getAttribute(""{indicatorAttributeName}"") != null && 
                    nestedItems[i].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{indicatorAttributeValue}"")
                {{
                    // Используем Intersection Observer для синхронной проверки
                    var rect = nestedItems[i].getBoundingClientRect();
                    var isInViewport = (
                        rect.top >= 0 &&
                        rect.left >= 0 &&
                        rect.bottom <= (window.innerHeight || document.documentElement.clientHeight) &&
                        rect.right <= (window.innerWidth || document.documentElement.clientWidth)
                    );
                    
                    // Проверяем CSS видимость
                    var style = window.getComputedStyle(nestedItems[i]);
                    var isCssVisible = !(
                        style.display === 'none' ||
                        style.visibility === 'hidden' ||
                        style.opacity === '0'
                    );
                    
                    if (isInViewport && isCssVisible && nestedItems[i].offsetParent !== null) {{
                        return true;
                        break;
                    }}
                }}
            }}
        }}
    }}

    return false;
}}

{randomFunctionName}();
";
			}
			else if (indicatorAttributeValueComparisonType == ComparisonType.Contain)
			{
				javaScriptFunctionBodyText =
$@"function {randomFunctionName}() 
{{ 
    var parentItems = document.getElementsByTagName(""{parentElementTagName}"");

    for (var k = 0; k < parentItems.length; k++) 
    {{
        if (parentItems[k].getAttribute(""{parentElementIndicatorAttributeName}"") != null && parentItems[k].getAttribute(""{parentElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().indexOf(""{parentElementIndicatorAttributeValue}"") > -1)
        {{
            // Получение и перебор элементов, вложенных в родительский.
            var nestedItems = parentItems[k].getElementsByTagName(""{elementTagName}"");
            
            for (var i = 0; i < nestedItems.length; i++) 
            {{
                if (nestedItems[i].getAttribute(""{indicatorAttributeName}"") != null && 
                    nestedItems[i].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{indicatorAttributeValue}"") > -1)
                {{
                    // Используем Intersection Observer для синхронной проверки
                    var rect = nestedItems[i].getBoundingClientRect();
                    var isInViewport = (
                        rect.top >= 0 &&
                        rect.left >= 0 &&
                        rect.bottom <= (window.innerHeight || document.documentElement.clientHeight) &&
                        rect.right <= (window.innerWidth || document.documentElement.clientWidth)
                    );
                    
                    // Проверяем CSS видимость
                    var style = window.getComputedStyle(nestedItems[i]);
                    var isCssVisible = !(
                        style.display === 'none' ||
                        style.visibility === 'hidden' ||
                        style.opacity === '0'
                    );
                    
                    if (isInViewport && isCssVisible && nestedItems[i].offsetParent !== null) {{
                        return true;
                        break;
                    }}
                }}
            }}
        }}
    }}
    
    return false;
}}

{randomFunctionName}();
";
			}

			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, "");
			bool parsingResult = result.ToLower() == "true";

			return parsingResult;
		}

		/// <summary>
		/// (JavaScript) Проверяет, есть ли указанный элемент на странице.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="elementTagName">Тег искомого элемента.</param>
		/// <param name="indicatorAttributeName">Название атрибута искомого элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValue">Значение атрибута, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValueComparisonType">Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).</param>
		/// <param name="frameUrlPart">Часть URL фрейма страницы для его обнаружения, если ожидаемый элемент находится внутри фрейма страницы (<i>иначе будет взят корневой фрейм страницы</i>). Если передана пустая строка, то элемент будет искаться в корневом фрейме.</param>
		/// <returns>Возвращает true, если элемент найден, иначе - false.</returns>
		internal static bool IsElementExistsOnPage(ChromiumWebBrowserWithScreenshotSupport browserControl, string elementTagName, string indicatorAttributeName, string indicatorAttributeValue, ComparisonType indicatorAttributeValueComparisonType = ComparisonType.Equal, string frameUrlPart = "")
		{			
			// Neither side is lowercased here, so the match is case-sensitive after whitespace
			// collapsing. The script returns true or nothing, and nothing becomes false below.
			indicatorAttributeValue = indicatorAttributeValue.RemoveExtraWhitespaces();
			string javaScriptFunctionBodyText = string.Empty;

			string randomFunctionName = InjectedFunctionNameGenerate();

			if (indicatorAttributeValueComparisonType == ComparisonType.Equal)
			{
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{ 
    var inputs = document.getElementsByTagName(""{elementTagName}"");

    for (var i = 0; i < inputs.length; i++) 
    {{
        if (inputs[i].getAttribute(""{indicatorAttributeName}"") != null && inputs[i].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim() == ""{indicatorAttributeValue}"")
        {{
            return true;
        }}
    }} 
}}

{randomFunctionName}();
";
			}
			else if (indicatorAttributeValueComparisonType == ComparisonType.Contain)
			{
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{ 
    var inputs = document.getElementsByTagName(""{elementTagName}"");

    for (var i = 0; i < inputs.length; i++) 
    {{
        if (inputs[i].getAttribute(""{indicatorAttributeName}"") != null && inputs[i].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().indexOf(""{indicatorAttributeValue}"") > -1)
        {{
            return true;
        }}
    }} 
}}

{randomFunctionName}();
";
			}

			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, frameUrlPart);
			bool parsingResult = result.ToLower() == "true";

			return parsingResult;
		}

		/// <summary>
		/// (JavaScript) Проверяет, есть ли в рамках указанного родительского элемента на странице указанный элемент.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="parentElementTagName">Тэг родительского элемента.</param>
		/// <param name="parentElementIndicatorAttributeName">Название атрибута родительского элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="parentElementIndicatorAttributeValue">Значение атрибута родительского элемента.</param>
		/// <param name="elementTagName">Тэг искомого элемента.</param>
		/// <param name="indicatorAttributeName">Название атрибута искомого элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValue">Значение атрибута, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValueComparisonType">Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).</param>
		/// <param name="frameUrlPart">Часть URL фрейма страницы для его обнаружения, если ожидаемый элемент находится внутри фрейма страницы (<i>иначе будет взят корневой фрейм страницы</i>). Если передана пустая строка, то элемент будет искаться в корневом фрейме.</param>
		/// <returns>Возвращает true, если элемент найден, иначе - false.</returns>
		internal static bool IsNestedElementExistsOnPage(ChromiumWebBrowserWithScreenshotSupport browserControl, string parentElementTagName, string parentElementIndicatorAttributeName, string parentElementIndicatorAttributeValue, string elementTagName, string indicatorAttributeName, string indicatorAttributeValue, ComparisonType indicatorAttributeValueComparisonType = ComparisonType.Equal, string frameUrlPart = "")
		{
			// The parent value is passed as given and only the element value is
			// whitespace-prepared. Both comparisons are case-sensitive.
			indicatorAttributeValue = indicatorAttributeValue.RemoveExtraWhitespaces();
			string javaScriptFunctionBodyText = string.Empty;

			string randomFunctionName = InjectedFunctionNameGenerate();

			if (indicatorAttributeValueComparisonType == ComparisonType.Equal)
			{
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{ 
    var parentItems = document.getElementsByTagName(""{parentElementTagName}"");

    for (var i = 0; i < parentItems.length; i++) 
    {{
        if (parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"") != null && parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim() == ""{parentElementIndicatorAttributeValue}"")
        {{
            // Получение и перебор элементов, вложенных в родительский.
            var nestedItems = parentItems[i].getElementsByTagName(""{elementTagName}"");

            for (var j = 0; j < nestedItems.length; j++) 
            {{
                if (nestedItems[j].getAttribute(""{indicatorAttributeName}"") != null && nestedItems[j].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim() == ""{indicatorAttributeValue}"")
                {{
                    return true;
                }}
            }} 
        }}
    }} 
}}

{randomFunctionName}();
";
			}
			else if (indicatorAttributeValueComparisonType == ComparisonType.Contain)
			{
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{ 
    var parentItems = document.getElementsByTagName(""{parentElementTagName}"");

    for (var i = 0; i < parentItems.length; i++) 
    {{
        if (parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"") != null && parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().indexOf(""{parentElementIndicatorAttributeValue}"") > -1)
        {{
            // Получение и перебор элементов, вложенных в родительский.
            var nestedItems = parentItems[i].getElementsByTagName(""{elementTagName}"");

            for (var j = 0; j < nestedItems.length; j++) 
            {{
                if (nestedItems[j].getAttribute(""{indicatorAttributeName}"") != null && nestedItems[j].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().indexOf(""{indicatorAttributeValue}"") > -1)
                {{
                    return true;
                }}
            }} 
        }}
    }}
}}

{randomFunctionName}();
";
			}

			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, frameUrlPart);
			bool parsingResult = result.ToLower() == "true";

			return parsingResult;
		}

		/// <summary>
		/// (JavaScript) Проверяет, есть ли в рамках указанного корневого и родительского элемента на странице указанный элемент.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="rootElementTagName">Тэг корневого элемента.</param>
		/// <param name="rootElementIndicatorAttributeName">Название атрибута корневого элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="rootElementIndicatorAttributeValue">Значение атрибута корневого элемента.</param>
		/// <param name="parentElementTagName">Тэг родительского элемента.</param>
		/// <param name="parentElementIndicatorAttributeName">Название атрибута родительского элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="parentElementIndicatorAttributeValue">Значение атрибута родительского элемента.</param>
		/// <param name="elementTagName">Тэг искомого элемента.</param>
		/// <param name="indicatorAttributeName">Название атрибута искомого элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValue">Значение атрибута, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValueComparisonType">Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).</param>
		/// <param name="frameUrlPart">Часть URL фрейма страницы для его обнаружения, если ожидаемый элемент находится внутри фрейма страницы (<i>иначе будет взят корневой фрейм страницы</i>). Если передана пустая строка, то элемент будет искаться в корневом фрейме.</param>
		/// <returns>Возвращает true, если элемент найден, иначе - false.</returns>
		internal static bool IsNestedElementWithRootExistsOnPage(ChromiumWebBrowserWithScreenshotSupport browserControl, string rootElementTagName, string rootElementIndicatorAttributeName, string rootElementIndicatorAttributeValue, string parentElementTagName, string parentElementIndicatorAttributeName, string parentElementIndicatorAttributeValue, string elementTagName, string indicatorAttributeName, string indicatorAttributeValue, ComparisonType indicatorAttributeValueComparisonType = ComparisonType.Equal, string frameUrlPart = "")
		{
			// Only indicatorAttributeValue is whitespace-prepared. The root value is compared
			// lowercased on the page side only, so it must be passed in lower case. The parent and
			// element values are compared case-sensitively.
			indicatorAttributeValue = indicatorAttributeValue.RemoveExtraWhitespaces();
			string javaScriptFunctionBodyText = string.Empty;

			rootElementTagName = rootElementTagName.RemoveExtraWhitespaces();
			string randomFunctionName = InjectedFunctionNameGenerate();

			if (indicatorAttributeValueComparisonType == ComparisonType.Equal)
			{
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{ 
    // Получение и перебор корневых элементов.
    var rootItems = document.getElementsByTagName(""{rootElementTagName}"");

    for (var r = 0; r < rootItems.length; r++) 
    {{
        if (rootItems[r].getAttribute(""{rootElementIndicatorAttributeName}"") != null && rootItems[r].getAttribute(""{rootElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{rootElementIndicatorAttributeValue}"")
        {{
            // Получение и перебор родительских элементов.
            var parentItems = rootItems[r].getElementsByTagName(""{parentElementTagName}"");

            for (var i = 0; i < parentItems.length; i++) 
            {{
                if (parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"") != null && parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim() == ""{parentElementIndicatorAttributeValue}"")
                {{
                    // Получение и перебор элементов, вложенных в родительский.
                    var nestedItems = parentItems[i].getElementsByTagName(""{elementTagName}"");

                    for (var j = 0; j < nestedItems.length; j++) 
                    {{
                        if (nestedItems[j].getAttribute(""{indicatorAttributeName}"") != null && nestedItems[j].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim() == ""{indicatorAttributeValue}"")
                        {{
                            return true;
                        }}
                    }} 
                }}
            }} 
        }}
    }} 
}}

{randomFunctionName}();
";
			}
			else if (indicatorAttributeValueComparisonType == ComparisonType.Contain)
			{
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{ 
    // Получение и перебор корневых элементов.
    var rootItems = document.getElementsByTagName(""{rootElementTagName}"");

    for (var r = 0; r < rootItems.length; r++) 
    {{
        if (rootItems[r].getAttribute(""{rootElementIndicatorAttributeName}"") != null && rootItems[r].getAttribute(""{rootElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{rootElementIndicatorAttributeValue}"") > -1)
        {{
            // Получение и перебор родительских элементов.
            var parentItems = rootItems[r].getElementsByTagName(""{parentElementTagName}"");

            for (var i = 0; i < parentItems.length; i++) 
            {{
                if (parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"") != null && parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().indexOf(""{parentElementIndicatorAttributeValue}"") > -1)
                {{
                    // Получение и перебор элементов, вложенных в родительский.
                    var nestedItems = parentItems[i].getElementsByTagName(""{elementTagName}"");

                    for (var j = 0; j < nestedItems.length; j++) 
                    {{
                        if (nestedItems[j].getAttribute(""{indicatorAttributeName}"") != null && nestedItems[j].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().indexOf(""{indicatorAttributeValue}"") > -1)
                        {{
                            return true;
                        }}
                    }} 
                }}
            }} 
        }}
    }}
}}

{randomFunctionName}();
";
			}

			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, frameUrlPart);
			bool parsingResult = result.ToLower() == "true";

			return parsingResult;
		}

		/// <summary>
		/// (JavaScript) Получает значение атрибута указанного элемента страницы.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="elementTagName">Тег элемента, в котором нужно найти заданный атрибут.</param>
		/// <param name="indicatorAttributeName">Название атрибута, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValue">Значение атрибута, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="attributeName">Название атрибута, значение которого нужно вернуть.</param>
		/// <param name="indicatorAttributeValueComparisonType">Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).</param>
		/// <param name="frameUrlPart">Часть URL фрейма страницы для его обнаружения, если ожидаемый элемент находится внутри фрейма страницы (<i>иначе будет взят корневой фрейм страницы</i>). Если передана пустая строка, то элемент будет искаться в корневом фрейме.</param>
		/// <returns>Возвращает значение искомого атрибута, если таковой обнаружен на странице, иначе - пустую строку.</returns>
		internal static string GetElementAttributeValue(ChromiumWebBrowserWithScreenshotSupport browserControl, string elementTagName, string indicatorAttributeName, string indicatorAttributeValue, string attributeName, ComparisonType indicatorAttributeValueComparisonType = ComparisonType.Equal, string frameUrlPart = "")
		{
			// The comparison is case-sensitive after whitespace collapsing.
			indicatorAttributeValue = indicatorAttributeValue.RemoveExtraWhitespaces();
			string result = string.Empty;

			string javaScriptFunctionBodyText = string.Empty;

			string randomFunctionName = InjectedFunctionNameGenerate();

			if (indicatorAttributeValueComparisonType == ComparisonType.Equal)
			{
				// Only the first matching element is read. A matching element that lacks the
				// attribute gives null, and an attribute with an empty value gives "". Both arrive
				// as an empty string, the same as no match.
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{
    var inputs = document.getElementsByTagName(""{elementTagName}"");
    var attrValue = """";

    for (var i = 0; i < inputs.length; i++) 
    {{
        if (inputs[i].getAttribute(""{indicatorAttributeName}"") != null && inputs[i].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim() == ""{indicatorAttributeValue}"")
        {{
            attrValue = inputs[i].getAttribute(""{attributeName}"");
            break;
        }}
    }} 

    return attrValue;
}}

{randomFunctionName}();
";
			}
			else if (indicatorAttributeValueComparisonType == ComparisonType.Contain)
			{
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{
    var inputs = document.getElementsByTagName(""{elementTagName}"");
    var attrValue = """";

    for (var i = 0; i < inputs.length; i++) 
    {{
        if (inputs[i].getAttribute(""{indicatorAttributeName}"") != null && inputs[i].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().indexOf(""{indicatorAttributeValue}"") > -1)
        {{
            attrValue = inputs[i].getAttribute(""{attributeName}"");
            break;
        }}
    }} 

    return attrValue;
}}

{randomFunctionName}();
";
			}

			result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, frameUrlPart);

			return result;
		}

		/// <summary>
		/// (JavaScript) Получает значение атрибута указанного элемента, вложенного в родительский.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="parentElementTagName">Тег родительского элемента.</param>
		/// <param name="parentElementIndicatorAttributeName">Название атрибута родительского элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="parentElementIndicatorAttributeValue">Значение атрибута родительского элемента, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="elementTagName">Тег элемента, в котором нужно найти заданный атрибут.</param>
		/// <param name="indicatorAttributeName">Название атрибута элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValue">Значение атрибута элемента, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="attributeName">Название атрибута, значение которого нужно вернуть.</param>
		/// <param name="indicatorAttributeValueComparisonType">Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).</param>
		/// <returns>Возвращает значение искомого атрибута, если таковой обнаружен на странице, иначе - пустую строку.</returns>
		public static string GetNestedElementAttributeValue(ChromiumWebBrowserWithScreenshotSupport browserControl, string parentElementTagName, string parentElementIndicatorAttributeName, string parentElementIndicatorAttributeValue, string elementTagName, string indicatorAttributeName, string indicatorAttributeValue, string attributeName, ComparisonType indicatorAttributeValueComparisonType = ComparisonType.Equal)
		{
			// getAttribute ignores case for attribute names on HTML elements, so lowercasing the
			// parent attribute name does not change which attribute is read. The values are
			// lowercased to meet the lowercased page side.
			parentElementIndicatorAttributeName = parentElementIndicatorAttributeName.RemoveExtraWhitespaces().ToLower();
			parentElementIndicatorAttributeValue = parentElementIndicatorAttributeValue.RemoveExtraWhitespaces().ToLower();
			indicatorAttributeValue = indicatorAttributeValue.RemoveExtraWhitespaces().ToLower();

			string javaScriptFunctionBodyText = string.Empty;

			string randomFunctionName = InjectedFunctionNameGenerate();

			if (indicatorAttributeValueComparisonType == ComparisonType.Equal)
			{
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{ 
    var parentItems = document.getElementsByTagName(""{parentElementTagName}"");

    for (var i = 0; i < parentItems.length; i++) 
    {{
        if (parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"") != null && parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{parentElementIndicatorAttributeValue}"")
        {{
            // Получение и перебор элементов, вложенных в родительский.
            var nestedItems = parentItems[i].getElementsByTagName(""{elementTagName}"");

            for (var j = 0; j < nestedItems.length; j++) 
            {{
                if (nestedItems[j].getAttribute(""{indicatorAttributeName}"") != null && nestedItems[j].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{indicatorAttributeValue}"")
                {{
                    return nestedItems[j].getAttribute(""{attributeName}"");
                }}
            }} 
        }}
    }} 
}}

{randomFunctionName}();
";
			}
			else if (indicatorAttributeValueComparisonType == ComparisonType.Contain)
			{
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{ 
    var parentItems = document.getElementsByTagName(""{parentElementTagName}"");

    for (var i = 0; i < parentItems.length; i++) 
    {{
        if (parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"") != null && parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{parentElementIndicatorAttributeValue}"") > -1)
        {{
            // Получение и перебор элементов, вложенных в родительский.
            var nestedItems = parentItems[i].getElementsByTagName(""{elementTagName}"");

            for (var j = 0; j < nestedItems.length; j++) 
            {{
                if (nestedItems[j].getAttribute(""{indicatorAttributeName}"") != null && nestedItems[j].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{indicatorAttributeValue}"") > -1)
                {{
                    return nestedItems[j].getAttribute(""{attributeName}"");
                }}
            }} 
        }}
    }}
}}

{randomFunctionName}();
";
			}

			// This method has no frame argument and always searches the main frame. When nothing
			// matches, the function returns nothing and the caller gets an empty string.
			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, "");

			return result;
		}

		/// <summary>
		/// (JavaScript) Получает все значения атрибута указанных элементов страницы, вложенных в родительский.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="parentElementTagName">Тег родительского элемента.</param>
		/// <param name="parentElementIndicatorAttributeName">Название атрибута родительского элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="parentElementIndicatorAttributeValue">Значение атрибута родительского элемента, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="elementTagName">Тег элемента, в котором нужно найти заданный атрибут.</param>
		/// <param name="indicatorAttributeName">Название атрибута элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValue">Значение атрибута элемента, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="attributeName">Название атрибута, значение которого нужно вернуть.</param>
		/// <param name="indicatorAttributeValueComparisonType">Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).</param>
		/// <returns>Возвращает значения искомого атрибута в соответсвующем элементе, если таковой обнаружены на странице, иначе - пустую строку.</returns>
		internal static string GetNestedElementAttributeValueAll(ChromiumWebBrowserWithScreenshotSupport browserControl, string parentElementTagName, string parentElementIndicatorAttributeName, string parentElementIndicatorAttributeValue, string elementTagName, string indicatorAttributeName, string indicatorAttributeValue, string attributeName, ComparisonType indicatorAttributeValueComparisonType = ComparisonType.Equal)
		{
			// Both values are lowercased and whitespace-prepared to meet the lowercased page side.
			// parentElementIndicatorAttributeName is passed unchanged.
			parentElementIndicatorAttributeValue = parentElementIndicatorAttributeValue.RemoveExtraWhitespaces().ToLower();
			indicatorAttributeValue = indicatorAttributeValue.RemoveExtraWhitespaces().ToLower();

			string javaScriptFunctionBodyText = string.Empty;

			string randomFunctionName = InjectedFunctionNameGenerate();

			if (indicatorAttributeValueComparisonType == ComparisonType.Equal)
			{
				// Each value is prefixed with "#seP!", so a non-empty result always starts with
				// the separator. Two matches "a" and "b" give "#seP!a#seP!b", and splitting that
				// yields a leading empty entry. Elements whose offsetParent is null, which covers
				// display:none and position:fixed elements, are skipped. A matching element
				// without the attribute adds the text "null", because JavaScript string
				// concatenation converts null that way. A value that itself contains "#seP!"
				// splits into extra entries.
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{
    var result = '';
    var parentItems = document.getElementsByTagName(""{parentElementTagName}"");

    for (var i = 0; i < parentItems.length; i++) 
    {{
        if (parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"") != null && parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{parentElementIndicatorAttributeValue}"")
        {{
            // Получение и перебор элементов, вложенных в родительский.
            var nestedItems = parentItems[i].getElementsByTagName(""{elementTagName}"");

            for (var j = 0; j < nestedItems.length; j++) 
            {{
                if (nestedItems[j].getAttribute(""{indicatorAttributeName}"") != null && nestedItems[j].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{indicatorAttributeValue}"")
                {{
                    // Если элемент не скрыт (видимый), то
                    if (nestedItems[j].offsetParent !== null)
                    {{
                        result = result + '#seP!' + nestedItems[j].getAttribute(""{attributeName}"");
                    }}
                }}
            }} 
        }}
    }} 

    return result;
}}

{randomFunctionName}();
";
			}
			else if (indicatorAttributeValueComparisonType == ComparisonType.Contain)
			{
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{
    var result = '';
    var parentItems = document.getElementsByTagName(""{parentElementTagName}"");

    for (var i = 0; i < parentItems.length; i++) 
    {{
        if (parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"") != null && parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{parentElementIndicatorAttributeValue}"") > -1)
        {{
            // Получение и перебор элементов, вложенных в родительский.
            var nestedItems = parentItems[i].getElementsByTagName(""{elementTagName}"");

            for (var j = 0; j < nestedItems.length; j++) 
            {{
                if (nestedItems[j].getAttribute(""{indicatorAttributeName}"") != null && nestedItems[j].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{indicatorAttributeValue}"") > -1)
                {{
                    // Если элемент не скрыт (видимый), то
                    if (nestedItems[j].offsetParent !== null)
                    {{
                        result = result + '#seP!' + nestedItems[j].getAttribute(""{attributeName}"");
                    }}
                }}
            }} 
        }}
    }} 

    return result;
}}

{randomFunctionName}();
";
			}

			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, "");

			return result;
		}

		/// <summary>
		/// (JavaScript) Получает значения всех элементов на странице, вложенных в родительский.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="parentElementTagName">Тег родительского элемента.</param>
		/// <param name="parentElementIndicatorAttributeName">Название атрибута родительского элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="parentElementIndicatorAttributeValue">Значение атрибута родительского элемента, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="elementTagName">Тег элемента, в котором нужно найти заданный атрибут.</param>
		/// <param name="indicatorAttributeName">Название атрибута элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValue">Значение атрибута элемента, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValueComparisonType">Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).</param>
		/// <returns>Возвращает значения элементов на странице, если таковой обнаружен на странице, иначе - пустую строку.</returns>
		internal static string GetNestedElementValuesAll(ChromiumWebBrowserWithScreenshotSupport browserControl, string parentElementTagName, string parentElementIndicatorAttributeName, string parentElementIndicatorAttributeValue, string elementTagName, string indicatorAttributeName, string indicatorAttributeValue, ComparisonType indicatorAttributeValueComparisonType = ComparisonType.Equal)
		{
			parentElementIndicatorAttributeValue = parentElementIndicatorAttributeValue.RemoveExtraWhitespaces().ToLower();
			indicatorAttributeValue = indicatorAttributeValue.RemoveExtraWhitespaces().ToLower();

			string javaScriptFunctionBodyText = string.Empty;

			string randomFunctionName = InjectedFunctionNameGenerate();
			// This fragment is spliced as text into both loops below. It expects nestedItems and j
			// to be in scope at the splice point, and it declares ownText, which the next line
			// reads. Renaming either loop variable breaks the generated script. Only direct text
			// nodes (nodeType 3) count; text inside child elements is left out. For example,
			// <span>Price <b>10</b> USD</span> has the own text "Price  USD", which collapses to
			// "Price USD".
			string getOwnTextFunctionPart = $@"var ownText = '';
                        for (var k = 0; k < nestedItems[j].childNodes.length; k++) 
                        {{
                            if (nestedItems[j].childNodes[k].nodeType === 3)
                            {{
                                ownText = ownText + nestedItems[j].childNodes[k].nodeValue;
                            }}
                        }}
                        ownText = ownText.replace(/\s+/g, ' ').trim();";

			if (indicatorAttributeValueComparisonType == ComparisonType.Equal)
			{
				// A match is added only if it passes offsetParent !== null and its own text is not
				// empty after collapsing whitespace. The result has the same "#seP!" layout as
				// GetNestedElementAttributeValueAll, starts with the separator, and is an empty
				// string when nothing qualifies.
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{
    var result = '';
    var parentItems = document.getElementsByTagName(""{parentElementTagName}"");

    for (var i = 0; i < parentItems.length; i++) 
    {{
        if (parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"") != null && parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{parentElementIndicatorAttributeValue}"")
        {{
            // Получение и перебор элементов, вложенных в родительский.
            var nestedItems = parentItems[i].getElementsByTagName(""{elementTagName}"");

            for (var j = 0; j < nestedItems.length; j++) 
            {{
                if (nestedItems[j].getAttribute(""{indicatorAttributeName}"") != null && nestedItems[j].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{indicatorAttributeValue}"")
                {{
                    // Если элемент не скрыт (видимый), то
                    if (nestedItems[j].offsetParent !== null)
                    {{
                        {getOwnTextFunctionPart}
                        if (ownText.length > 0)
                        {{
                            result = result + '#seP!' + ownText;
                        }}
                    }}
                }}
            }} 
        }}
    }} 

    return result;
}}

{randomFunctionName}();
";
			}
			else if (indicatorAttributeValueComparisonType == ComparisonType.Contain)
			{
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{
    var result = '';
    var parentItems = document.getElementsByTagName(""{parentElementTagName}"");

    for (var i = 0; i < parentItems.length; i++) 
    {{
        if (parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"") != null && parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{parentElementIndicatorAttributeValue}"") > -1)
        {{
            // Получение и перебор элементов, вложенных в родительский.
            var nestedItems = parentItems[i].getElementsByTagName(""{elementTagName}"");

            for (var j = 0; j < nestedItems.length; j++) 
            {{
                if (nestedItems[j].getAttribute(""{indicatorAttributeName}"") != null && nestedItems[j].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{indicatorAttributeValue}"") > -1)
                {{
                    // Если элемент не скрыт (видимый), то
                    if (nestedItems[j].offsetParent !== null)
                    {{
                        {getOwnTextFunctionPart}
                        if (ownText.length > 0)
                        {{
                            result = result + '#seP!' + ownText;
                        }}
                    }}
                }}
            }} 
        }}
    }} 

    return result;
}}

{randomFunctionName}();
";
			}

			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, "");

			return result;
		}

		/// <summary>
		/// (JavaScript) Получает значение атрибута указанного элемента страницы.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="rootElementTagName">Тэг корневого элемента, в рамках которого нужно искать родительский.</param>
		/// <param name="rootElementIndicatorAttributeName">Название атрибута корневого элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="rootElementIndicatorAttributeValue">Значение атрибута корневого элемента, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="nestedElementTagName">Тэг вложенного (дочернего) элемента, в рамках которого нужно искать нужный элемент.</param>
		/// <param name="nestedElementIndicatorAttributeName">Название атрибута внутреннего элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="nestedElementIndicatorAttributeValue">Значение атрибута внутреннего элемента, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="elementTagName">Тег родительского элемента элемента, в котором нужно найти заданный атрибут.</param>
		/// <param name="indicatorAttributeName">Название искомого атрибута, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValue">Значение искомого атрибута, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="attributeName">Название атрибута, значение которого нужно вернуть.</param>
		/// <param name="indicatorAttributeValueComparisonType">Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).</param>
		/// <param name="frameUrlPart">Часть URL фрейма страницы для его обнаружения, если ожидаемый элемент находится внутри фрейма страницы (<i>иначе будет взят корневой фрейм страницы</i>). Если передана пустая строка, то элемент будет искаться в корневом фрейме.</param>
		/// <returns>Возвращает значение искомого атрибута, если таковой обнаружен на странице, иначе - пустую строку.</returns>
		internal static string GetParentElementWithRootAttributeValue(ChromiumWebBrowserWithScreenshotSupport browserControl, string rootElementTagName, string rootElementIndicatorAttributeName, string rootElementIndicatorAttributeValue, string nestedElementTagName, string nestedElementIndicatorAttributeName, string nestedElementIndicatorAttributeValue, string elementTagName, string indicatorAttributeName, string indicatorAttributeValue, string attributeName, ComparisonType indicatorAttributeValueComparisonType = ComparisonType.Equal, string frameUrlPart = "")
		{
			// rootElementIndicatorAttributeName is used as given, but the three values are brought
			// into the form the page side compares. elementTagName is lowercased because the
			// script compares it with tagName.toLowerCase(); tagName of an HTML element is upper
			// case.
			rootElementIndicatorAttributeValue = rootElementIndicatorAttributeValue.RemoveExtraWhitespaces().ToLower();
			nestedElementIndicatorAttributeValue = nestedElementIndicatorAttributeValue.RemoveExtraWhitespaces().ToLower();
			indicatorAttributeValue = indicatorAttributeValue.RemoveExtraWhitespaces().ToLower();
			elementTagName = elementTagName.RemoveExtraWhitespaces().ToLower();
			rootElementTagName = rootElementTagName.RemoveExtraWhitespaces();

			string javaScriptFunctionBodyText = string.Empty;

			string randomFunctionName = InjectedFunctionNameGenerate();

			if (indicatorAttributeValueComparisonType == ComparisonType.Equal)
			{
				// The walk starts at the parent of each matching nested element and goes up
				// through parentElement. It is not limited to the root element and can reach the
				// html element. The break only leaves the while loop, so the for loop goes on, and
				// a later nested match with a qualifying ancestor overwrites attrValue. The value
				// returned therefore comes from the last such nested element in document order. If
				// the qualifying ancestor has no attribute named attributeName, attrValue becomes
				// null and reaches C# as an empty string. The tag name is always compared for
				// equality; only the attribute comparisons change between Equal and Contain.
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{
    // Получение и перебор корневых элементов.
    var rootItems = document.getElementsByTagName(""{rootElementTagName}"");
    var attrValue = """";

    for (var r = 0; r < rootItems.length; r++) 
    {{
        if (rootItems[r].getAttribute(""{rootElementIndicatorAttributeName}"") != null && rootItems[r].getAttribute(""{rootElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{rootElementIndicatorAttributeValue}"")
        {{
            // Получение и перебор элементов, соответствующих заданным условиям.
            var nestedItems = rootItems[r].getElementsByTagName(""{nestedElementTagName}"");

            for (var i = 0; i < nestedItems.length; i++) 
            {{
                if (nestedItems[i].getAttribute(""{nestedElementIndicatorAttributeName}"") != null && nestedItems[i].getAttribute(""{nestedElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{nestedElementIndicatorAttributeValue}"")
                {{
                    // Получение и перебор элементов, являющихся родительскими к найденному ранее.
                    var parentItem = nestedItems[i].parentElement;

                    while(parentItem != null)
                    {{
                        if (parentItem.tagName.toLowerCase() == ""{elementTagName}"" && parentItem.getAttribute(""{indicatorAttributeName}"") != null && parentItem.getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{indicatorAttributeValue}"")
                        {{
                            attrValue = parentItem.getAttribute(""{attributeName}"");
                            break;
                        }}

                        parentItem = parentItem.parentElement;
                    }}
                }}
            }}
        }}
    }}

    return attrValue;
}}

{randomFunctionName}();
";
			}
			else if (indicatorAttributeValueComparisonType == ComparisonType.Contain)
			{
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{
    // Получение и перебор корневых элементов.
    var rootItems = document.getElementsByTagName(""{rootElementTagName}"");
    var attrValue = """";

    for (var r = 0; r < rootItems.length; r++) 
    {{
        if (rootItems[r].getAttribute(""{rootElementIndicatorAttributeName}"") != null && rootItems[r].getAttribute(""{rootElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{rootElementIndicatorAttributeValue}"") > -1)
        {{
            // Получение и перебор элементов, соответствующих заданным условиям.
            var nestedItems = rootItems[r].getElementsByTagName(""{nestedElementTagName}"");

            for (var i = 0; i < nestedItems.length; i++) 
            {{
                if (nestedItems[i].getAttribute(""{nestedElementIndicatorAttributeName}"") != null && nestedItems[i].getAttribute(""{nestedElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{nestedElementIndicatorAttributeValue}"") > -1)
                {{
                    // Получение и перебор элементов, являющихся родительскими к найденному ранее.
                    var parentItem = nestedItems[i].parentElement;

                    while(parentItem != null)
                    {{
                        if (parentItem.tagName.toLowerCase() == ""{elementTagName}"" && parentItem.getAttribute(""{indicatorAttributeName}"") != null && parentItem.getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{indicatorAttributeValue}"") > -1)
                        {{
                            attrValue = parentItem.getAttribute(""{attributeName}"");
                            break;
                        }}

                        parentItem = parentItem.parentElement;
                    }}
                }}
            }}
        }}
    }}

    return attrValue;
}}

{randomFunctionName}();
";
			}

			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, frameUrlPart);
			return result;
		}

		/// <summary>
		/// (JavaScript) Проверяет, содержит ли указанный элемент указанный атрибут.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="elementTagName">Тег элемента, в котором нужно проверить наличие заданного атрибута.</param>
		/// <param name="indicatorAttributeName">Название атрибута, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValue">Значение атрибута, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="attributeName">Название атрибута, наличие которого нужно проверить.</param>
		/// <param name="indicatorAttributeValueComparisonType">Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).</param>
		/// <param name="frameUrlPart">Часть URL фрейма страницы для его обнаружения, если ожидаемый элемент находится внутри фрейма страницы (<i>иначе будет взят корневой фрейм страницы</i>). Если передана пустая строка, то элемент будет искаться в корневом фрейме.</param>
		/// <returns></returns>
		internal static bool IsElementAttributeExists(ChromiumWebBrowserWithScreenshotSupport browserControl, string elementTagName, string indicatorAttributeName, string indicatorAttributeValue, string attributeName, ComparisonType indicatorAttributeValueComparisonType = ComparisonType.Equal, string frameUrlPart = "")
		{
			// The match is case-sensitive. If the first matching element lacks the attribute, the
			// search goes on to later matches. An attribute that is present with an empty value
			// counts as present.
			indicatorAttributeValue = indicatorAttributeValue.RemoveExtraWhitespaces();
			string javaScriptFunctionBodyText = string.Empty;

			string randomFunctionName = InjectedFunctionNameGenerate();

			if (indicatorAttributeValueComparisonType == ComparisonType.Equal)
			{
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{
    var inputs = document.getElementsByTagName(""{elementTagName}"");

    for (var i = 0; i < inputs.length; i++) 
    {{
        if (inputs[i].getAttribute(""{indicatorAttributeName}"") != null && inputs[i].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim() == ""{indicatorAttributeValue}"")
        {{
            if (inputs[i].getAttribute(""{attributeName}"") != null)
            {{
                return true;
            }}
        }}
    }} 

    return false;
}}

{randomFunctionName}();
";
			}
			else if (indicatorAttributeValueComparisonType == ComparisonType.Contain)
			{
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{
    var inputs = document.getElementsByTagName(""{elementTagName}"");

    for (var i = 0; i < inputs.length; i++) 
    {{
        if (inputs[i].getAttribute(""{indicatorAttributeName}"") != null && inputs[i].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().indexOf(""{indicatorAttributeValue}"") > -1)
        {{
            if (inputs[i].getAttribute(""{attributeName}"") != null)
            {{
                return true;
            }}
        }}
    }} 

    return false;
}}

{randomFunctionName}();
";
			}

			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, frameUrlPart);
			bool parsingResult = result.ToLower() == "true";

			return parsingResult;
		}

		/// <summary>
		/// (JavaScript) Проверяет, содержит ли указанный элемент, вложенный в родительский, указанный атрибут.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="rootElementTagName">Тэг корневого элемента, в рамках которого нужно искать родительский.</param>
		/// <param name="rootElementIndicatorAttributeName">Название атрибута корневого элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="rootElementIndicatorAttributeValue">Значение атрибута корневого элемента, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="parentElementTagName">Тэг родительского элемента, в рамках которого нужно искать нужный элемент.</param>
		/// <param name="parentElementIndicatorAttributeName">Название атрибута внутреннего элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="parentElementIndicatorAttributeValue">Значение атрибута внутреннего элемента, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="elementTagName">Тег родительского элемента элемента, в котором нужно найти заданный атрибут.</param>
		/// <param name="indicatorAttributeName">Название искомого атрибута, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValue">Значение искомого атрибута, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="attributeName">Название атрибута, наличие которого нужно проверить.</param>
		/// <param name="indicatorAttributeValueComparisonType">Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).</param>
		/// <param name="frameUrlPart">Часть URL фрейма страницы для его обнаружения, если ожидаемый элемент находится внутри фрейма страницы (<i>иначе будет взят корневой фрейм страницы</i>). Если передана пустая строка, то элемент будет искаться в корневом фрейме.</param>
		/// <returns></returns>
		internal static bool IsNestedElementWithRootAttributeExists(ChromiumWebBrowserWithScreenshotSupport browserControl, string rootElementTagName, string rootElementIndicatorAttributeName, string rootElementIndicatorAttributeValue, string parentElementTagName, string parentElementIndicatorAttributeName, string parentElementIndicatorAttributeValue, string elementTagName, string indicatorAttributeName, string indicatorAttributeValue, string attributeName, ComparisonType indicatorAttributeValueComparisonType = ComparisonType.Equal, string frameUrlPart = "")
		{
			// Only indicatorAttributeValue is whitespace-prepared. The root value is lowercased on
			// the page side only, so callers must pass it in lower case with single spaces. The
			// parent and element values are compared case-sensitively.
			indicatorAttributeValue = indicatorAttributeValue.RemoveExtraWhitespaces();
			string javaScriptFunctionBodyText = string.Empty;

			rootElementTagName = rootElementTagName.RemoveExtraWhitespaces();
			string randomFunctionName = InjectedFunctionNameGenerate();

			if (indicatorAttributeValueComparisonType == ComparisonType.Equal)
			{
				// In the Equal branch getAttribute looks up attributeName exactly. For HTML
				// elements that lookup ignores case. An attribute that is present with an empty
				// value still counts as present.
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{
    // Получение и перебор корневых элементов.
    var rootItems = document.getElementsByTagName(""{rootElementTagName}"");

    for (var r = 0; r < rootItems.length; r++) 
    {{
        if (rootItems[r].getAttribute(""{rootElementIndicatorAttributeName}"") != null && rootItems[r].getAttribute(""{rootElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{rootElementIndicatorAttributeValue}"")
        {{
            // Получение и перебор родительских элементов.
            var parentItems = rootItems[r].getElementsByTagName(""{parentElementTagName}"");

            for (var i = 0; i < parentItems.length; i++) 
            {{
                if (parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"") != null && parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim() == ""{parentElementIndicatorAttributeValue}"")
                {{
                    // Получение и перебор элементов, вложенных в родительский.
                    var nestedItems = parentItems[i].getElementsByTagName(""{elementTagName}"");

                    for (var j = 0; j < nestedItems.length; j++) 
                    {{
                        if (nestedItems[j].getAttribute(""{indicatorAttributeName}"") != null && nestedItems[j].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim() == ""{indicatorAttributeValue}"")
                        {{
                            if (nestedItems[j].getAttribute(""{attributeName}"") != null)
                            {{
                                return true;
                            }}
                        }}
                    }}
                }}
            }}
        }}
    }} 

    return false;
}}

{randomFunctionName}();
";
			}
			else if (indicatorAttributeValueComparisonType == ComparisonType.Contain)
			{
				// In the Contain branch the comparison type also applies to attributeName. The
				// branch returns true if any attribute name of the element contains attributeName
				// as a substring. For HTML elements the DOM lists attribute names in lower case,
				// so attributeName must be lower case here. For example, "data-" matches any
				// data-* attribute.
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{
    // Получение и перебор корневых элементов.
    var rootItems = document.getElementsByTagName(""{rootElementTagName}"");

    for (var r = 0; r < rootItems.length; r++) 
    {{
        if (rootItems[r].getAttribute(""{rootElementIndicatorAttributeName}"") != null && rootItems[r].getAttribute(""{rootElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{rootElementIndicatorAttributeValue}"") > -1)
        {{
            // Получение и перебор родительских элементов.
            var parentItems = rootItems[r].getElementsByTagName(""{parentElementTagName}"");

            for (var i = 0; i < parentItems.length; i++) 
            {{
                if (parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"") != null && parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().indexOf(""{parentElementIndicatorAttributeValue}"") > -1)
                {{
                    // Получение и перебор элементов, вложенных в родительский.
                    var nestedItems = parentItems[i].getElementsByTagName(""{elementTagName}"");

                    for (var j = 0; j < nestedItems.length; j++) 
                    {{
                        if (nestedItems[j].getAttribute(""{indicatorAttributeName}"") != null && nestedItems[j].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().indexOf(""{indicatorAttributeValue}"") > -1)
                        {{
                            var attributes = nestedItems[j].attributes;
							
							for (var k = 0; k < attributes.length; k++) 
							{{
								if (attributes[k].nodeName.replace(/\s+/g,' ').trim().indexOf(""{attributeName}"") > -1)
								{{
									return true;
								}}
							}}
                        }}
                    }}
                }} 
            }} 
        }}
    }} 

    return false;
}}

{randomFunctionName}();
";
			}

			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, frameUrlPart);
			bool parsingResult = result.ToLower() == "true";

			return parsingResult;
		}

		/// <summary>
		/// (JavaScript) Выполняет щелчок по заданному элементу страницы.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="elementTagName">Тег элемента, по которому необходимо выполнить клик.</param>
		/// <param name="indicatorAttributeName">Название атрибута, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValue">Значение атрибута, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValueComparisonType">Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).</param>
		/// <param name="frameUrlPart">Часть URL фрейма страницы для его обнаружения, если ожидаемый элемент находится внутри фрейма страницы (<i>иначе будет взят корневой фрейм страницы</i>). Если передана пустая строка, то элемент будет искаться в корневом фрейме.</param>
		internal static void ClickElementOnPage(ChromiumWebBrowserWithScreenshotSupport browserControl, string elementTagName, string indicatorAttributeName, string indicatorAttributeValue, ComparisonType indicatorAttributeValueComparisonType = ComparisonType.Equal, string frameUrlPart = "")
		{
			// The match is case-sensitive. Only the first matching element is clicked. If none
			// matches, nothing happens and nothing reports it.
			indicatorAttributeValue = indicatorAttributeValue.RemoveExtraWhitespaces();
			string javaScriptFunctionBodyText = string.Empty;

			string randomFunctionName = InjectedFunctionNameGenerate();

			if (indicatorAttributeValueComparisonType == ComparisonType.Equal)
			{
				// HTMLElement.click() dispatches a synthetic click, so the handlers see
				// event.isTrusted as false.
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{ 

// *** Проверка IsTrusted.
//document.addEventListener('click', function(event) {{
//  if (event.isTrusted) {{
//    alert('isTrusted');
//  }} else {{
//    alert('НЕ isTrusted');
//  }}
//}});

// *** Отображение координат нажатия.
//document.addEventListener('click', function(event) {{
//    alert(event.clientX + ':' + event.clientY);
//}});

    var inputs = document.getElementsByTagName(""{elementTagName}"");

    for (var i = 0; i < inputs.length; i++) 
    {{
        if (inputs[i].getAttribute(""{indicatorAttributeName}"") != null && inputs[i].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim() == ""{indicatorAttributeValue}"")
        {{
            inputs[i].click();
            return;
        }}
    }}
}}

{randomFunctionName}();
";
			}
			else if (indicatorAttributeValueComparisonType == ComparisonType.Contain)
			{
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{ 
    var inputs = document.getElementsByTagName(""{elementTagName}"");

    for (var i = 0; i < inputs.length; i++) 
    {{
        if (inputs[i].getAttribute(""{indicatorAttributeName}"") != null && inputs[i].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().indexOf(""{indicatorAttributeValue}"") > -1)
        {{
            inputs[i].click();
            return;
        }}
    }}
}}

{randomFunctionName}();
";
			}

			// The result is not used, but the call still blocks until the script finishes or the
			// wait times out.
			ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, frameUrlPart);
		}

		/// <summary>
		/// (JavaScript) Получает значение (innerHTML) указанного элемента страницы.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="elementTagName">Тег элемента, значение которого нужно получить.</param>
		/// <param name="indicatorAttributeName">Название атрибута, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValue">Значение атрибута, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValueComparisonType">Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).</param>
		/// <param name="frameUrlPart">Часть URL фрейма страницы для его обнаружения, если ожидаемый элемент находится внутри фрейма страницы (<i>иначе будет взят корневой фрейм страницы</i>). Если передана пустая строка, то элемент будет искаться в корневом фрейме.</param>
		/// <returns>Возвращает значения найденного (в первом из всех подходящих) элемента, если таковой был найден, иначе - пустую строку.</returns>
		internal static string GetElementValue(ChromiumWebBrowserWithScreenshotSupport browserControl, string elementTagName, string indicatorAttributeName, string indicatorAttributeValue, ComparisonType indicatorAttributeValueComparisonType = ComparisonType.Equal, string frameUrlPart = "")
		{
			// innerHTML is markup, not visible text. Tags and entities come back as written in the
			// DOM.
			indicatorAttributeValue = indicatorAttributeValue.RemoveExtraWhitespaces();

			string randomFunctionName = InjectedFunctionNameGenerate();

			string javaScriptFunctionBodyText = string.Empty;
			if (indicatorAttributeValueComparisonType == ComparisonType.Equal)
			{
				// The break keeps the first match in document order. The result is an empty string
				// when nothing matches or the first match has empty content.
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{ 
    var innerHtmlValue = """";
    var inputs = document.getElementsByTagName(""{elementTagName}"");

    for (var i = 0; i < inputs.length; i++) 
    {{
        if (inputs[i].getAttribute(""{indicatorAttributeName}"") != null && inputs[i].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim() == ""{indicatorAttributeValue}"")
        {{
            innerHtmlValue = inputs[i].innerHTML;
            break;
        }}
    }};

    return innerHtmlValue;
}}

{randomFunctionName}();
";
			}
			else if (indicatorAttributeValueComparisonType == ComparisonType.Contain)
			{
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{ 
    var innerHtmlValue = """";
    var inputs = document.getElementsByTagName(""{elementTagName}"");

    for (var i = 0; i < inputs.length; i++) 
    {{
        if (inputs[i].getAttribute(""{indicatorAttributeName}"") != null && inputs[i].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().indexOf(""{indicatorAttributeValue}"") > -1)
        {{
            innerHtmlValue = inputs[i].innerHTML;
            break;
        }}
    }};

    return innerHtmlValue;
}}

{randomFunctionName}();
";
			}

			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, frameUrlPart);

			return result;
		}

		/// <summary>
		/// (JavaScript) Получает значения (innerHTML) указанных элементов страницы, вложенных в родительский.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="parentElementTagName">Тег родительского элемента.</param>
		/// <param name="parentElementIndicatorAttributeName">Название атрибута родительского элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="parentElementIndicatorAttributeValue">Значение атрибута родительского, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="elementTagName">Тег элемента, значение которого нужно получить.</param>
		/// <param name="indicatorAttributeName">Название атрибута, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValue">Значение атрибута, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValueComparisonType">Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).</param>
		/// <returns>Возвращает значения найденного (в первом из всех подходящих) элемента, если таковой был найден, иначе - пустую строку.</returns>
		internal static string GetNestedElementValue(ChromiumWebBrowserWithScreenshotSupport browserControl, string parentElementTagName, string parentElementIndicatorAttributeName, string parentElementIndicatorAttributeValue, string elementTagName, string indicatorAttributeName, string indicatorAttributeValue, ComparisonType indicatorAttributeValueComparisonType = ComparisonType.Equal)
		{
			// Names and values are lowercased as in GetNestedElementAttributeValue. The main frame
			// is always used.
			parentElementIndicatorAttributeName = parentElementIndicatorAttributeName.RemoveExtraWhitespaces().ToLower();
			parentElementIndicatorAttributeValue = parentElementIndicatorAttributeValue.RemoveExtraWhitespaces().ToLower();
			indicatorAttributeValue = indicatorAttributeValue.RemoveExtraWhitespaces().ToLower();

			string javaScriptFunctionBodyText = string.Empty;

			string randomFunctionName = InjectedFunctionNameGenerate();

			if (indicatorAttributeValueComparisonType == ComparisonType.Equal)
			{
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{ 
    var parentItems = document.getElementsByTagName(""{parentElementTagName}"");

    for (var i = 0; i < parentItems.length; i++) 
    {{
        if (parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"") != null && parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{parentElementIndicatorAttributeValue}"")
        {{
            // Получение и перебор элементов, вложенных в родительский.
            var nestedItems = parentItems[i].getElementsByTagName(""{elementTagName}"");

            for (var j = 0; j < nestedItems.length; j++) 
            {{
                if (nestedItems[j].getAttribute(""{indicatorAttributeName}"") != null && nestedItems[j].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{indicatorAttributeValue}"")
                {{
                    return nestedItems[j].innerHTML;
                }}
            }} 
        }}
    }} 
}}

{randomFunctionName}();
";
			}
			else if (indicatorAttributeValueComparisonType == ComparisonType.Contain)
			{
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{ 
    var parentItems = document.getElementsByTagName(""{parentElementTagName}"");

    for (var i = 0; i < parentItems.length; i++) 
    {{
        if (parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"") != null && parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{parentElementIndicatorAttributeValue}"") > -1)
        {{
            // Получение и перебор элементов, вложенных в родительский.
            var nestedItems = parentItems[i].getElementsByTagName(""{elementTagName}"");

            for (var j = 0; j < nestedItems.length; j++) 
            {{
                if (nestedItems[j].getAttribute(""{indicatorAttributeName}"") != null && nestedItems[j].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{indicatorAttributeValue}"") > -1)
                {{
                    return nestedItems[j].innerHTML;
                }}
            }} 
        }}
    }}
}}

{randomFunctionName}();
";
			}

			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, "");

			return result;
		}

		/// <summary>
		/// (JavaScript) Получает значения (innerHTML) последнего из нескольких указанных элементов страницы.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="elementTagName">Тег элемента, значение которого нужно получить.</param>
		/// <param name="indicatorAttributeName">Название атрибута, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValue">Значение атрибута, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValueComparisonType">Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).</param>
		/// <param name="frameUrlPart">Часть URL фрейма страницы для его обнаружения, если ожидаемый элемент находится внутри фрейма страницы (<i>иначе будет взят корневой фрейм страницы</i>). Если передана пустая строка, то элемент будет искаться в корневом фрейме.</param>
		/// <returns>Возвращает значения последнего найденного из нескольких указанных элементов, если таковой был найден, иначе - пустую строку.</returns>
		internal static string GetLastElementValue(ChromiumWebBrowserWithScreenshotSupport browserControl, string elementTagName, string indicatorAttributeName, string indicatorAttributeValue, ComparisonType indicatorAttributeValueComparisonType = ComparisonType.Equal, string frameUrlPart = "")
		{
			// The comparison is case-sensitive.
			indicatorAttributeValue = indicatorAttributeValue.RemoveExtraWhitespaces();

			string randomFunctionName = InjectedFunctionNameGenerate();

			string javaScriptFunctionBodyText = string.Empty;
			if (indicatorAttributeValueComparisonType == ComparisonType.Equal)
			{
				// The loop has no break, so each match overwrites innerHtmlValue and the last
				// match in document order wins. If the last match is empty, the result is an empty
				// string even when an earlier match had content.
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{ 
    var innerHtmlValue = """";
    var inputs = document.getElementsByTagName(""{elementTagName}"");

    for (var i = 0; i < inputs.length; i++) 
    {{
        if (inputs[i].getAttribute(""{indicatorAttributeName}"") != null && inputs[i].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim() == ""{indicatorAttributeValue}"")
        {{
            innerHtmlValue = inputs[i].innerHTML;
        }}
    }};

    return innerHtmlValue;
}}

{randomFunctionName}();
";
			}
			else if (indicatorAttributeValueComparisonType == ComparisonType.Contain)
			{
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{ 
    var innerHtmlValue = """";
    var inputs = document.getElementsByTagName(""{elementTagName}"");

    for (var i = 0; i < inputs.length; i++) 
    {{
        if (inputs[i].getAttribute(""{indicatorAttributeName}"") != null && inputs[i].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().indexOf(""{indicatorAttributeValue}"") > -1)
        {{
            innerHtmlValue = inputs[i].innerHTML;
        }}
    }};

    return innerHtmlValue;
}}

{randomFunctionName}();
";
			}

			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, frameUrlPart);

			return result;
		}

		/// <summary>
		/// (JavaScript) Проверяет, содержит ли элемент указанные значения (innerHTML).
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="elementTagName">Тег элемента, значение которого нужно получить.</param>
		/// <param name="indicatorAttributeName">Название атрибута, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValue">Значение атрибута, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="searchingElementValue">Искомое значения внутри найденного элемента</param>
		/// <param name="indicatorAttributeValueComparisonType">Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).</param>
		/// <param name="frameUrlPart">Часть URL фрейма страницы для его обнаружения, если ожидаемый элемент находится внутри фрейма страницы (<i>иначе будет взят корневой фрейм страницы</i>). Если передана пустая строка, то элемент будет искаться в корневом фрейме.</param>
		/// <returns>Возвращает true, если элемент был найден, иначе - false.</returns>
		internal static bool IsElementWithValueExistsOnPage(ChromiumWebBrowserWithScreenshotSupport browserControl, string elementTagName, string indicatorAttributeName, string indicatorAttributeValue, string searchingElementValue, ComparisonType indicatorAttributeValueComparisonType = ComparisonType.Equal, string frameUrlPart = "")
		{
			// searchingElementValue is put into the script unchanged and compared with raw
			// innerHTML. The match is exact for markup, entity encoding, case and whitespace. An
			// element whose inner HTML is "  Done" does not start with "Done".
			indicatorAttributeValue = indicatorAttributeValue.RemoveExtraWhitespaces();

			string randomFunctionName = InjectedFunctionNameGenerate();

			string javaScriptFunctionBodyText = string.Empty;
			// Only Equal and Start build a script here; Contain, or any other value, leaves the
			// script text empty. In both branches the indicator attribute is compared for
			// equality, and the comparison type applies only to the inner HTML.
			if (indicatorAttributeValueComparisonType == ComparisonType.Equal)
			{
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{ 
    var innerHtmlValue = """";
    var inputs = document.getElementsByTagName(""{elementTagName}"");

    for (var i = 0; i < inputs.length; i++) 
    {{
        if (inputs[i].getAttribute(""{indicatorAttributeName}"") != null && inputs[i].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim() == ""{indicatorAttributeValue}"")
        {{
            innerHtmlValue = inputs[i].innerHTML;

            if (innerHtmlValue != null && innerHtmlValue == ""{searchingElementValue}"")
            {{
                return true;
            }}
        }}
    }};

    return false;
}}

{randomFunctionName}();
";
			}
			else if (indicatorAttributeValueComparisonType == ComparisonType.Start)
			{
				// indexOf(...) == 0 is a prefix test. An empty searchingElementValue matches every
				// element that passes the attribute check.
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{ 
    var innerHtmlValue = """";
    var inputs = document.getElementsByTagName(""{elementTagName}"");

    for (var i = 0; i < inputs.length; i++) 
    {{
        if (inputs[i].getAttribute(""{indicatorAttributeName}"") != null && inputs[i].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim() == ""{indicatorAttributeValue}"")
        {{
            innerHtmlValue = inputs[i].innerHTML;

            if (innerHtmlValue != null && innerHtmlValue.indexOf(""{searchingElementValue}"") == 0)
            {{
                return true;
            }}
        }}
    }};

    return false;
}}

{randomFunctionName}();
";
			}

			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, frameUrlPart);
			bool parsingResult = result.ToLower() == "true";

			return parsingResult;
		}

		/// <summary>
		/// (JavaScript) Выполняет скроллинг вниз по странице для прокрутки к нужному элементу (прокручивает вниз ровно на переданное смещение в пикселях).
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="scrollOffset">Смещение в пикселях, на которое необходимо прокрутить выбранную область вниз.</param>
		/// <param name="frameUrlPart">Часть URL фрейма страницы для его обнаружения, если ожидаемый элемент находится внутри фрейма страницы (<i>иначе будет взят корневой фрейм страницы</i>). Если передана пустая строка, то элемент будет искаться в корневом фрейме.</param>
		public static void WindowScrollDownBy(ChromiumWebBrowserWithScreenshotSupport browserControl, int scrollOffset, string frameUrlPart = "")
		{
			// scrollOffset is relative to the current position, and a negative value scrolls up.
			// The browser clamps the scroll at the document edges. With a frame selected, that
			// frame's window scrolls.
			string randomFunctionName = InjectedFunctionNameGenerate();

			ExecuteJavaScriptSafe(browserControl, $@"function {randomFunctionName}() 
{{
    window.scrollBy(0, {scrollOffset});
}}

{randomFunctionName}();
", frameUrlPart);
		}

		/// <summary>
		/// (JavaScript) Выполняет скроллинг активной вкладки браузера к указанной позиции.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="scrollToX">Позиция на оси X, куда необходимо прокрутить браузер.</param>
		/// <param name="scrollToY">Позиция на оси Y, куда необходимо прокрутить браузер.</param>
		/// <param name="frameUrlPart">Часть URL фрейма страницы для его обнаружения, если ожидаемый элемент находится внутри фрейма страницы (<i>иначе будет взят корневой фрейм страницы</i>). Если передана пустая строка, то элемент будет искаться в корневом фрейме.</param>
		public static void WindowScrollTo(ChromiumWebBrowserWithScreenshotSupport browserControl, int scrollToX, int scrollToY, string frameUrlPart = "")
		{
			// These are absolute document coordinates. The same values always land on the same
			// place, whatever the current scroll position.
			string randomFunctionName = InjectedFunctionNameGenerate();

			ExecuteJavaScriptSafe(browserControl, $@"function {randomFunctionName}() 
{{
    window.scrollTo({scrollToX}, {scrollToY});
}}

{randomFunctionName}();
", frameUrlPart);
		}

		/// <summary>
		/// (JavaScript) Выполняет скроллинг вниз по странице для прокрутки к нужному элементу (прокручивает вниз, чтобы элемент оказался в центре видимой области).
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="elementTagName">Тег элемента, к которому необходимо выполнить скроллинг (прокрутку страницы).</param>
		/// <param name="indicatorAttributeName">Название атрибута, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValue">Значение атрибута, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValueComparisonType">Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).</param>
		/// <param name="frameUrlPart">Часть URL фрейма страницы для его обнаружения, если ожидаемый элемент находится внутри фрейма страницы (<i>иначе будет взят корневой фрейм страницы</i>). Если передана пустая строка, то элемент будет искаться в корневом фрейме.</param>
		public static void ScrollElementIntoViewCenter(ChromiumWebBrowserWithScreenshotSupport browserControl, string elementTagName, string indicatorAttributeName, string indicatorAttributeValue, ComparisonType indicatorAttributeValueComparisonType = ComparisonType.Equal, string frameUrlPart = "")
		{
			// behavior 'auto' follows the page's CSS scroll-behavior. Where that is smooth, the
			// script returns before the motion ends, so coordinates read right afterwards can be
			// intermediate. Block and inline 'center' center the element on both axes where the
			// page can scroll that far.
			indicatorAttributeValue = indicatorAttributeValue.RemoveExtraWhitespaces().ToLower();
			string javaScriptFunctionBodyText = string.Empty;

			string randomFunctionName = InjectedFunctionNameGenerate();

			if (indicatorAttributeValueComparisonType == ComparisonType.Equal)
			{
				javaScriptFunctionBodyText =
$@"function {randomFunctionName}() 
{{ 
    var inputs = document.getElementsByTagName(""{elementTagName}"");

    for (var i = 0; i < inputs.length; i++) 
    {{
        if (inputs[i].getAttribute(""{indicatorAttributeName}"") != null && inputs[i].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{indicatorAttributeValue}"")
        {{
            inputs[i].scrollIntoView({{
                    behavior: 'auto',
                    block: 'center',
                    inline: 'center'
                    }});

            return;
        }}
    }}
}}

{randomFunctionName}();
";
			}
			else if (indicatorAttributeValueComparisonType == ComparisonType.Contain)
			{
				javaScriptFunctionBodyText =
$@"function {randomFunctionName}() 
{{ 
    var inputs = document.getElementsByTagName(""{elementTagName}"");

    for (var i = 0; i < inputs.length; i++) 
    {{
        if (inputs[i].getAttribute(""{indicatorAttributeName}"") != null && inputs[i].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{indicatorAttributeValue}"") > -1)
        {{
            inputs[i].scrollIntoView({{
                    behavior: 'auto',
                    block: 'center',
                    inline: 'center'
                    }});

            return;
        }}
    }}
}}

{randomFunctionName}();
";
			}

			// The result is not used. The first matching element is scrolled into view. When
			// nothing matches, nothing scrolls and nothing reports it.
			ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, frameUrlPart);
		}

		/// <summary>
		/// (JavaScript) Выполняет скроллинг вниз по странице для прокрутки к нужному элементу (прокручивает вниз, чтобы элемент оказался в центре видимой области).
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="parentElementTagName">Тэг родительского элемента, в рамках которого нужно искать нужный элемент.</param>
		/// <param name="parentElementIndicatorAttributeName">Название атрибута родительского элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="parentElementIndicatorAttributeValue">Значение атрибута родительского элемента, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="elementToFindTagName">Тэг искомого элемента внутри родительского.</param>
		/// <param name="elementToFindIndicatorAttributeName">Название атрибута искомого элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="elementToFindIndicatorAttributeValue">Значение атрибута искомого элемента, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValueComparisonType">Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).</param>
		/// <param name="frameUrlPart">Часть URL фрейма страницы для его обнаружения, если ожидаемый элемент находится внутри фрейма страницы (<i>иначе будет взят корневой фрейм страницы</i>). Если передана пустая строка, то элемент будет искаться в корневом фрейме.</param>
		public static void ScrollNestedElementIntoViewCenter(ChromiumWebBrowserWithScreenshotSupport browserControl, string parentElementTagName, string parentElementIndicatorAttributeName, string parentElementIndicatorAttributeValue, string elementToFindTagName, string elementToFindIndicatorAttributeName, string elementToFindIndicatorAttributeValue, ComparisonType indicatorAttributeValueComparisonType = ComparisonType.Equal, string frameUrlPart = "")
		{
			// Both values are prepared for the lowercased comparison on the page side.
			elementToFindIndicatorAttributeValue = elementToFindIndicatorAttributeValue.RemoveExtraWhitespaces().ToLower();
			parentElementIndicatorAttributeValue = parentElementIndicatorAttributeValue.RemoveExtraWhitespaces().ToLower();

			string javaScriptFunctionBodyText = string.Empty;

			string randomFunctionName = InjectedFunctionNameGenerate();

			if (indicatorAttributeValueComparisonType == ComparisonType.Equal)
			{
				javaScriptFunctionBodyText =
$@"function {randomFunctionName}() 
{{ 
    // Получение и перебор родительских элементов.
    var parentItems = document.getElementsByTagName(""{parentElementTagName}"");

    for (var i = 0; i < parentItems.length; i++) 
    {{
        if (parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"") != null && parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{parentElementIndicatorAttributeValue}"")
        {{
            // Получение и перебор элементов, вложенных в родительский.
            var nestedItems = parentItems[i].getElementsByTagName(""{elementToFindTagName}"");

            for (var j = 0; j < nestedItems.length; j++) 
            {{
                if (nestedItems[j].getAttribute(""{elementToFindIndicatorAttributeName}"") != null && nestedItems[j].getAttribute(""{elementToFindIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{elementToFindIndicatorAttributeValue}"")
                {{
					nestedItems[j].scrollIntoView({{
							behavior: 'auto',
							block: 'center',
							inline: 'center'
							}});
							
					return;
                }}
            }}
        }}
    }}
}}

{randomFunctionName}();
";
			}
			else if (indicatorAttributeValueComparisonType == ComparisonType.Contain)
			{
				javaScriptFunctionBodyText =
$@"function {randomFunctionName}() 
{{ 
    // Получение и перебор родительских элементов.
    var parentItems = document.getElementsByTagName(""{parentElementTagName}"");

    for (var i = 0; i < parentItems.length; i++) 
    {{
        if (parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"") != null && parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{parentElementIndicatorAttributeValue}"") > -1)
        {{
            // Получение и перебор элементов, вложенных в родительский.
            var nestedItems = parentItems[i].getElementsByTagName(""{elementToFindTagName}"");

            for (var j = 0; j < nestedItems.length; j++) 
            {{
                if (nestedItems[j].getAttribute(""{elementToFindIndicatorAttributeName}"") != null && nestedItems[j].getAttribute(""{elementToFindIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{elementToFindIndicatorAttributeValue}"") > -1)
                {{
					nestedItems[j].scrollIntoView({{
							behavior: 'auto',
							block: 'center',
							inline: 'center'
							}});

					return;
                }}
            }}
        }}
    }}
}}

{randomFunctionName}();
";
			}

			ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, frameUrlPart);
		}

		/// <summary>
		/// (JavaScript) Выполняет скроллинг вниз по странице для прокрутки к нужному элементу (прокручивает вниз, чтобы элемент оказался в центре видимой области) внутри заданных элементов.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="rootElementTagName">Тэг корневого элемента, в рамках которого нужно искать родительский.</param>
		/// <param name="rootElementIndicatorAttributeName">Название атрибута корневого элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="rootElementIndicatorAttributeValue">Значение атрибута корневого элемента, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="parentElementTagName">Тэг родительского элемента, в рамках которого нужно искать нужный элемент.</param>
		/// <param name="parentElementIndicatorAttributeName">Название атрибута родительского элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="parentElementIndicatorAttributeValue">Значение атрибута родительского элемента, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="elementToFindTagName">Тэг искомого элемента внутри родительского.</param>
		/// <param name="elementToFindIndicatorAttributeName">Название атрибута искомого элемента, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="elementToFindIndicatorAttributeValue">Значение атрибута искомого элемента, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValueComparisonType">Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).</param>
		/// <param name="frameUrlPart">Часть URL фрейма страницы для его обнаружения, если ожидаемый элемент находится внутри фрейма страницы (<i>иначе будет взят корневой фрейм страницы</i>). Если передана пустая строка, то элемент будет искаться в корневом фрейме.</param>
		public static void ScrollNestedElementWithRootIntoViewCenter(ChromiumWebBrowserWithScreenshotSupport browserControl, string rootElementTagName, string rootElementIndicatorAttributeName, string rootElementIndicatorAttributeValue, string parentElementTagName, string parentElementIndicatorAttributeName, string parentElementIndicatorAttributeValue, string elementToFindTagName, string elementToFindIndicatorAttributeName, string elementToFindIndicatorAttributeValue, ComparisonType indicatorAttributeValueComparisonType = ComparisonType.Equal, string frameUrlPart = "")
		{
			// The root value is not prepared, while the page side lowercases it, so it must be
			// passed in lower case.
			elementToFindIndicatorAttributeValue = elementToFindIndicatorAttributeValue.RemoveExtraWhitespaces().ToLower();
			parentElementIndicatorAttributeValue = parentElementIndicatorAttributeValue.RemoveExtraWhitespaces().ToLower();

			string javaScriptFunctionBodyText = string.Empty;

			string randomFunctionName = InjectedFunctionNameGenerate();

			rootElementTagName = rootElementTagName.RemoveExtraWhitespaces();
			if (indicatorAttributeValueComparisonType == ComparisonType.Equal)
			{
				javaScriptFunctionBodyText =
$@"function {randomFunctionName}() 
{{ 
    // Получение и перебор корневых элементов.
    var rootItems = document.getElementsByTagName(""{rootElementTagName}"");

    for (var r = 0; r < rootItems.length; r++) 
    {{
        if (rootItems[r].getAttribute(""{rootElementIndicatorAttributeName}"") != null && rootItems[r].getAttribute(""{rootElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{rootElementIndicatorAttributeValue}"")
        {{
            // Получение и перебор родительских элементов.
            var parentItems = rootItems[r].getElementsByTagName(""{parentElementTagName}"");

            for (var i = 0; i < parentItems.length; i++) 
            {{
                if (parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"") != null && parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{parentElementIndicatorAttributeValue}"")
                {{
                    // Получение и перебор элементов, вложенных в родительский.
                    var nestedItems = parentItems[i].getElementsByTagName(""{elementToFindTagName}"");

                    for (var j = 0; j < nestedItems.length; j++) 
                    {{
                        if (nestedItems[j].getAttribute(""{elementToFindIndicatorAttributeName}"") != null && nestedItems[j].getAttribute(""{elementToFindIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase() == ""{elementToFindIndicatorAttributeValue}"")
                        {{
					        nestedItems[j].scrollIntoView({{
							        behavior: 'auto',
							        block: 'center',
							        inline: 'center'
							        }});
							        
					        return;
                        }}
                    }}
                }}
            }}
        }}
    }}
}}

{randomFunctionName}();
";
			}
			else if (indicatorAttributeValueComparisonType == ComparisonType.Contain)
			{
				javaScriptFunctionBodyText =
$@"function {randomFunctionName}() 
{{ 
    // Получение и перебор корневых элементов.
    var rootItems = document.getElementsByTagName(""{rootElementTagName}"");

    for (var r = 0; r < rootItems.length; r++) 
    {{
        if (rootItems[r].getAttribute(""{rootElementIndicatorAttributeName}"") != null && rootItems[r].getAttribute(""{rootElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{rootElementIndicatorAttributeValue}"") > -1)
        {{
            // Получение и перебор родительских элементов.
            var parentItems = rootItems[r].getElementsByTagName(""{parentElementTagName}"");

            for (var i = 0; i < parentItems.length; i++) 
            {{
                if (parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"") != null && parentItems[i].getAttribute(""{parentElementIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{parentElementIndicatorAttributeValue}"") > -1)
                {{
                    // Получение и перебор элементов, вложенных в родительский.
                    var nestedItems = parentItems[i].getElementsByTagName(""{elementToFindTagName}"");

                    for (var j = 0; j < nestedItems.length; j++) 
                    {{
                        if (nestedItems[j].getAttribute(""{elementToFindIndicatorAttributeName}"") != null && nestedItems[j].getAttribute(""{elementToFindIndicatorAttributeName}"").replace(/\s+/g,' ').trim().toLowerCase().indexOf(""{elementToFindIndicatorAttributeValue}"") > -1)
                        {{
							nestedItems[j].scrollIntoView({{
									behavior: 'auto',
									block: 'center',
									inline: 'center'
									}});

							return;
                        }}
                    }}
                }}
            }}
        }}
    }}
}}

{randomFunctionName}();
";
			}

			ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, frameUrlPart);
		}

		/// <summary>
		/// (JavaScript) Проверяет, есть ли на странице заданный элемент (и видим ли он).
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="elementTagName">Тег элемента, наличие которого необходимо проверить.</param>
		/// <param name="indicatorAttributeName">Название атрибута, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValue">Значение атрибута, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValueComparisonType">Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).</param>
		/// <param name="frameUrlPart">Часть URL фрейма страницы для его обнаружения, если ожидаемый элемент находится внутри фрейма страницы (<i>иначе будет взят корневой фрейм страницы</i>). Если передана пустая строка, то элемент будет искаться в корневом фрейме.</param>
		/// <returns></returns>
		internal static bool IsElementInViewport(ChromiumWebBrowserWithScreenshotSupport browserControl, string elementTagName, string indicatorAttributeName, string indicatorAttributeValue, ComparisonType indicatorAttributeValueComparisonType = ComparisonType.Equal, string frameUrlPart = "")
		{
			// The match is case-sensitive. The first matching element alone decides the result,
			// even when that result is false.
			indicatorAttributeValue = indicatorAttributeValue.RemoveExtraWhitespaces();
			string javaScriptFunctionBodyText = string.Empty;

			string randomFunctionName = InjectedFunctionNameGenerate();

			if (indicatorAttributeValueComparisonType == ComparisonType.Equal)
			{
				// Only the vertical axis is checked, and any overlap counts. With a window 800
				// high, top 790 gives true. Top -60 with height 50 ends at -10, which is below 0,
				// so the result is false. If nothing matches, the result is false.
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{ 
    var inputs = document.getElementsByTagName(""{elementTagName}"");

    for (var i = 0; i < inputs.length; i++) 
    {{
        var elementToCheck = inputs[i];

        if (elementToCheck.getAttribute(""{indicatorAttributeName}"") != null && elementToCheck.getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim() == ""{indicatorAttributeValue}"")
        {{
            const windowHeight = (window.innerHeight || document.documentElement.clientHeight);

            return elementToCheck.getBoundingClientRect().top <= windowHeight && (elementToCheck.getBoundingClientRect().top + elementToCheck.getBoundingClientRect().height) >= 0;
        }}
    }} 
}}

{randomFunctionName}();
";
			}
			else if (indicatorAttributeValueComparisonType == ComparisonType.Contain)
			{
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{ 
    var inputs = document.getElementsByTagName(""{elementTagName}"");

    for (var i = 0; i < inputs.length; i++) 
    {{
        var elementToCheck = inputs[i];

        if (elementToCheck.getAttribute(""{indicatorAttributeName}"") != null && elementToCheck.getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().indexOf(""{indicatorAttributeValue}"") > -1)
        {{
            const windowHeight = (window.innerHeight || document.documentElement.clientHeight);

            return elementToCheck.getBoundingClientRect().top <= windowHeight && (elementToCheck.getBoundingClientRect().top + elementToCheck.getBoundingClientRect().height) >= 0;
        }}
    }} 
}}

{randomFunctionName}();
";
			}

			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, frameUrlPart);
			bool parseResult = result.ToLower() == "true";

			return parseResult;
		}

		/// <summary>
		/// Возвращает кол-во заданных элементов на странице. 
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="elementTagName">Тег элемента, видимость которого необходимо проверить.</param>
		/// <param name="indicatorAttributeName">Название атрибута, по значению которого определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValue">Значение атрибута, по которому определяется, является ли элемент из перебираемых нужным.</param>
		/// <param name="indicatorAttributeValueComparisonType">Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).</param>
		/// <param name="frameUrlPart">Часть URL фрейма страницы для его обнаружения, если ожидаемый элемент находится внутри фрейма страницы (<i>иначе будет взят корневой фрейм страницы</i>). Если передана пустая строка, то элемент будет искаться в корневом фрейме.</param>
		/// <returns></returns>
		public static int GetElementsCount(ChromiumWebBrowserWithScreenshotSupport browserControl, string elementTagName, string indicatorAttributeName, string indicatorAttributeValue, ComparisonType indicatorAttributeValueComparisonType = ComparisonType.Equal, string frameUrlPart = "")
		{
			// The match is case-sensitive. Every match is counted, hidden ones included.
			string randomFunctionName = InjectedFunctionNameGenerate();
			indicatorAttributeValue = indicatorAttributeValue.RemoveExtraWhitespaces();
			string javaScriptFunctionBodyText = string.Empty;
			if (indicatorAttributeValueComparisonType == ComparisonType.Equal)
			{
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{ 
    var result = 0;
    var inputs = document.getElementsByTagName(""{elementTagName}"");

    for (var i = 0; i < inputs.length; i++) 
    {{
        if (inputs[i].getAttribute(""{indicatorAttributeName}"") != null && inputs[i].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim() == ""{indicatorAttributeValue}"")
        {{
            result++;
        }}
    }} 

    return result;
}}

{randomFunctionName}();
";
			}
			else if (indicatorAttributeValueComparisonType == ComparisonType.Contain)
			{
				javaScriptFunctionBodyText =
				$@"function {randomFunctionName}() 
{{ 
    var result = 0;
    var inputs = document.getElementsByTagName(""{elementTagName}"");

    for (var i = 0; i < inputs.length; i++) 
    {{
        if (inputs[i].getAttribute(""{indicatorAttributeName}"") != null && inputs[i].getAttribute(""{indicatorAttributeName}"").replace(/\s+/g,' ').trim().indexOf(""{indicatorAttributeValue}"") > -1)
        {{
            result++;
        }}
    }} 

    return result;
}}

{randomFunctionName}();
";
			}

			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, frameUrlPart);

			int parsingResult;
			// A failed parse, such as an empty string after an error or timeout, gives 0. Zero
			// therefore also stands for "could not count".
			int.TryParse(result, out parsingResult);

			return parsingResult;
		}

		/// <summary>
		/// (JavaScript) Получает все ссылки на встроенные и внешние ресурсы, присутствующие на странице.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <returns>Сконкатенированные пути встроенных и внешних ресурсов, разделённые разделителем ("#seP!")</returns>
		public static string GetAllHrefs(ChromiumWebBrowserWithScreenshotSupport browserControl)
		{
			string randomFunctionName = InjectedFunctionNameGenerate();

			// The href values are returned exactly as written in the attribute. Relative paths are
			// not resolved. An empty href adds a separator with nothing after it. The result
			// starts with "#seP!" and only the main frame is searched.
			string javaScriptFunctionBodyText =
			$@"function {randomFunctionName}() 
{{
    var result = '';
    // Получение и перебор элементов, вложенных в родительский.
    var nestedItems = document.getElementsByTagName(""a"");

    for (var j = 0; j < nestedItems.length; j++) 
    {{
        if (nestedItems[j].getAttribute(""href"") != null)
        {{
            result = result + '#seP!' + nestedItems[j].getAttribute(""href"");
        }}
    }} 

    return result;
}}

{randomFunctionName}();
";

			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, "");

			return result;
		}

		/// <summary>
		/// (JavaScript) Выполняет функцию в браузере в UI'ном потоке и ожидает (возвращает) её результат.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, к которому относится приложение.</param>
		/// <param name="javaScriptQueryText">Текст JavaScript-функции.</param>
		/// <param name="frameUrlPart">Часть URL фрейма страницы для его обнаружения, если ожидаемый элемент находится внутри фрейма страницы (<i>иначе будет взят корневой фрейм страницы</i>). Если передана пустая строка, то элемент будет искаться в корневом фрейме.</param>
		/// <returns>Возвращает результат выполнения JavaScript-функции.</returns>
		internal static string ExecuteJavaScriptSafe(ChromiumWebBrowserWithScreenshotSupport browserControl, string javaScriptQueryText, string frameUrlPart = "")
		{
			string result = string.Empty;

			// ExecuteJavaScript reads the WPF control (IsBrowserInitialized, IsDisposed,
			// GetBrowser, GetMainFrame), so it always runs on the thread that owns the control.
			// Dispatcher.Invoke is synchronous. The background caller stays blocked until the
			// script finishes or the 15-second wait runs out, and the UI thread is busy for that
			// whole time. If the UI thread is itself waiting on this background caller, Invoke
			// never returns.
			if (browserControl.Dispatcher.CheckAccess() == false)
			{
				// Телодвижения для запуска JavaScript в дочернем потоке: если js запускается в основном потоке, то можно применить Task, который возвращает управление сразу, но в дочернем потоке он не закончит выполнение: Task.WhenAny(... Task.Delay(timeout) ...) - выбрасывается исключение.
				browserControl.Dispatcher.Invoke(new Action(() =>
				{
					// The lambda writes to the captured local. The value is in place before the
					// return below because Invoke does not return until the delegate has run.
					result = ExecuteJavaScript(browserControl, javaScriptQueryText, frameUrlPart);
				}));
			}
			else
			{
				// On the UI thread the script runs directly. The task.Wait in ExecuteJavaScript
				// then holds the UI thread for up to 15 seconds, and no input or rendering
				// messages are handled during that time.
				result = ExecuteJavaScript(browserControl, javaScriptQueryText, frameUrlPart);
			}

			return result;
		}

		/// <summary>
		/// (JavaScript) Выполняет JavaScript в браузере и ожидает (возвращает) его результат.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, к которому относится приложение.</param>
		/// <param name="javaScriptQueryText">Текст JavaScript-функции.</param>
		/// <param name="frameUrlPart">Url фрейма из списка, внутри которого необходимо искать элемент страницы. Если фрейм не указан, то JavaScript-функция применяется для родительского элемента страницы.</param>
		/// <returns>Возвращает результат выполнения JavaScript-функции.</returns>
		private static string ExecuteJavaScript(ChromiumWebBrowserWithScreenshotSupport browserControl, string javaScriptQueryText, string frameUrlPart = "")
		{
			string result = string.Empty;

			// The script is rewritten before anything else, so the checks, the log label and the
			// evaluation all use the rewritten text.
			javaScriptQueryText = javaScriptQueryText.RemoveCommentLines();

			// The two readiness checks return an empty string instead of throwing. Callers receive
			// the same value as for "element not found".
			if (browserControl.IsBrowserInitialized == false)
			{
				LogHelper.WarnDebug("WebControl НЕ инициализирован. Выполнение функции JavaScript невозможно.");
				return string.Empty;
			}

			if (browserControl.IsDisposed == true)
			{
				LogHelper.WarnDebug("WebControl разрушен (disposed). Выполнение функции JavaScript невозможно.");
				return string.Empty;
			}

			// The log label is the first 50 characters of the script, or the whole script if it is
			// shorter. Every generated script starts with "function " followed by its random name,
			// so the label mostly identifies the call by that name. The name differs on every
			// call, so it cannot be searched for across runs.
			string javaScriptFunctionName = ((javaScriptQueryText?.Length > 50) ? javaScriptQueryText.Substring(0, 50) : (javaScriptQueryText)) ?? string.Empty;

			try
			{
				IFrame targetFrame = null;

				// A null, empty or whitespace-only frameUrlPart selects the main frame. Any other
				// value only searches the frame list and never falls back to the main frame.
				if (string.IsNullOrWhiteSpace(frameUrlPart) == false)
				{
					// Получение списка всех загруженных фреймов страницы.
					List<string> frameList = browserControl.GetBrowser().GetFrameIdentifiers();

					foreach (string frame in frameList)
					{
						IFrame currentFrame = browserControl.GetBrowser().GetFrameByIdentifier(frame);

						// The first frame in the order given by GetFrameIdentifiers whose URL
						// contains frameUrlPart is chosen. String.Contains is ordinal and
						// case-sensitive. If no frame matches, targetFrame stays null, nothing is
						// evaluated, and the method returns an empty string without writing a log
						// entry.
						if (currentFrame.Url.Contains(frameUrlPart))
						{
							targetFrame = currentFrame;
							break;
						}
					}
				}
				else
				{
					targetFrame = browserControl.GetMainFrame();
				}

				if (targetFrame != null)
				{
					// Evaluation starts as soon as EvaluateScriptAsync is called. The task is not
					// given a cancellation token, so the wait below only limits how long this
					// thread waits for it.
					Task<JavascriptResponse> task = targetFrame.EvaluateScriptAsync(javaScriptQueryText);

					bool taskResult;
					try
					{
						// Wait blocks the current thread for at most
						// JAVASCRIPT_EXECUTE_TIMEOUT_MILLISECONDS, which is 15000 ms. The log
						// messages divide it by 1000 and show "15". Wait returns true when the
						// task has ended and false when the time runs out. If the task ended
						// cancelled or faulted, Wait throws an AggregateException instead of
						// returning. Only the cancelled case is caught here; any other
						// AggregateException reaches the outer catch, which logs it and returns an
						// empty string.
						taskResult = task.Wait(JAVASCRIPT_EXECUTE_TIMEOUT_MILLISECONDS);
					}
					catch (AggregateException ex) when (ex.InnerException is TaskCanceledException)
					{
						LogHelper.Debug($"Во время выполнения JavaScript-функции {javaScriptFunctionName}... обнаружено, что задача была отменена. Вероятно, истекло отведённое для её выполнения время ({JAVASCRIPT_EXECUTE_TIMEOUT_MILLISECONDS / 1000} сек.).");
						return string.Empty;
					}

					if (!taskResult)
					{
						// A timeout does not stop the script. Evaluation goes on in the page after
						// this method has returned an empty string. Side effects of a script, such
						// as a click or a scroll, can therefore still happen after the caller has
						// treated the call as finished.
						LogHelper.Debug($"Таймаут ({JAVASCRIPT_EXECUTE_TIMEOUT_MILLISECONDS / 1000} сек.) при выполнении JavaScript: {javaScriptFunctionName}...");
						return string.Empty;
					}

					if (task.IsFaulted)
					{
						LogHelper.WarnDebug($"Задача выполнения JavaScript-функции {javaScriptFunctionName}... завершилась с ошибкой: {task.Exception?.Flatten()}");
						return string.Empty;
					}

					if (task.IsCanceled)
					{
						LogHelper.Debug($"Задача выполнения JavaScript-функции {javaScriptFunctionName}... была отменена.");
						return string.Empty;
					}

					JavascriptResponse jsResult = task.Result;
					// Success is false when the script threw inside the page. Result is null when
					// the script returned undefined or null. Every script above that finds no
					// match ends without a return value. So an empty string from this method means
					// any of these: no match, a null value, a script error, a timeout, a missing
					// frame, or a browser that is not ready. Callers cannot tell these cases
					// apart.
					if (jsResult != null && jsResult.Success && jsResult.Result != null)
					{
						// ToString decides the text form callers parse. A JavaScript boolean
						// arrives as a .NET bool and gives "True" or "False", which is why the
						// boolean helpers lowercase before comparing with "true". A whole number
						// gives digits such as "3", which int.TryParse reads.
						result = jsResult.Result.ToString();
					}
				}
			}
			catch (Exception ex)
			{
				// Every exception from frame lookup or evaluation is logged and absorbed, and
				// result keeps its initial empty string. Nothing is rethrown to callers.
				LogHelper.WarnDebug($"Во время выполнения JavaScript-функции {javaScriptFunctionName}... произошла ошибка: {ex}");
			}

			return result;
		}


		/// <summary>
		///     Получает код всей страницы (HTML-разметку).
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, к которому относится приложение.</param>
		/// <returns>
		///     Возвращает HTML-разметку всей страницы, загруженной в браузер.
		/// </returns>
		public static string GetHtmlSource(ChromiumWebBrowserWithScreenshotSupport browserControl)
		{
			string result = string.Empty;

			try
			{
				// This does not go through the Dispatcher. WhenAny(...).Result blocks the calling
				// thread for up to 15 seconds. On timeout the method returns an empty string and
				// GetSourceAsync keeps running.
				Task<string> task = browserControl.GetSourceAsync();
				if (Task.WhenAny(task, Task.Delay(TimeSpan.FromMilliseconds(JAVASCRIPT_EXECUTE_TIMEOUT_MILLISECONDS))).Result == task)
				{
					result = task.Result;
				}
			}
			catch (Exception ex)
			{
				LogHelper.Debug($"При получении текста html-страницы, загруженной в контрол браузера, произошла ошибка: {ex}");
			}

			return result;
		}

		/// <summary>
		/// (JavaScript) Получает высоту видимой области вкладки (viewport) браузера.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <returns>Возвращает высоту видимой области вкладки (viewport) активного окружения.</returns>
		internal static int GetBrowserViewportHeight(ChromiumWebBrowserWithScreenshotSupport browserControl)
		{
			int windowHeight = 0;

			string randomFunctionName = InjectedFunctionNameGenerate();

			// The || operator falls through on 0 as well as on undefined. If all three values are
			// 0, the result is 0. Only the main frame is measured.
			string javaScriptFunctionBodyText =
$@"function {randomFunctionName}() 
{{
    var result = window.innerHeight || document.documentElement.clientHeight || document.body.clientHeight;

    return result;
}}

{randomFunctionName}();";

			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, "");

			if (string.IsNullOrEmpty(result) == false)
			{
				int.TryParse(result, out windowHeight);
			}

			return windowHeight;
		}

		/// <summary>
		/// (JavaScript) Получает ширину видимой области вкладки (viewport) браузера.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <returns>Возвращает ширину видимой области вкладки (viewport) активного окружения.</returns>
		internal static int GetBrowserViewportWidth(ChromiumWebBrowserWithScreenshotSupport browserControl)
		{
			int windowWidth = 0;

			string randomFunctionName = InjectedFunctionNameGenerate();

			// The fallback order matches GetBrowserViewportHeight. The main frame is always used.
			string javaScriptFunctionBodyText =
$@"function {randomFunctionName}() 
{{
    var result = window.innerWidth || document.documentElement.clientWidth || document.body.clientWidth;

    return result;
}}

{randomFunctionName}();";

			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, "");

			if (string.IsNullOrEmpty(result) == false)
			{
				int.TryParse(result, out windowWidth);
			}

			return windowWidth;
		}

		/// <summary>
		/// (JavaScript) Получает значение абсолютной координаты y, выбранного элемента относительно верхней границы документа (всей страницы веб-контента, не только видимой области пользователю в данный момент).
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <returns>Возвращает величину прокрутки документа от его верхней границы (scrollTop).</returns>
		internal static int GetDocumentScrollTop(ChromiumWebBrowserWithScreenshotSupport browserControl)
		{
			int scrollTop = 0;

			string randomFunctionName = InjectedFunctionNameGenerate();

			// A fractional scroll offset is rounded in the page, so the result parses as an
			// integer. Only the main frame is read.
			string javaScriptFunctionBodyText =
$@"function {randomFunctionName}() 
{{
    var result = Math.round(document.documentElement.scrollTop);

    return result;
}}

{randomFunctionName}();";

			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, "");

			if (string.IsNullOrEmpty(result) == false)
			{
				int.TryParse(result, out scrollTop);
			}

			return scrollTop;
		}

		/// <summary>
		/// (JavaScript) Получает полную высоту страницы (учитывая высоту содержимого фреймов).
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <param name="frameUrlPart">Часть urlа фрейма, в котором находится элемент страницы.</param>
		/// <returns>Возвращает полную высоту страницы (учитывая высоту содержимого фреймов).</returns>
		public static int GetDocumentHeight(ChromiumWebBrowserWithScreenshotSupport browserControl, string frameUrlPart = "")
		{
			int height = 0;

			string randomFunctionName = InjectedFunctionNameGenerate();

			// The result is the largest of the five measures. For example, body.scrollHeight 2400
			// and html.clientHeight 800 give 2400. If document.body is null, the script throws and
			// the caller gets 0.
			string javaScriptFunctionBodyText =
$@"function {randomFunctionName}() 
{{
    var body = document.body;
    var html = document.documentElement;
    var result = Math.max(body.scrollHeight, body.offsetHeight, html.clientHeight, html.scrollHeight, html.offsetHeight);

    return result;
}}

{randomFunctionName}();";

			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, frameUrlPart);

			if (string.IsNullOrEmpty(result) == false)
			{
				int.TryParse(result, out height);
			}

			return height;
		}

		/// <summary>
		/// (JavaScript) Получает настоящее (не перенаправление) значение href ссылки по указанному тексту.
		/// </summary>
		/// <param name="browserControl">Объект контрола браузера, в котором загружена веб-страница.</param>
		/// <returns>Возвращает настоящее (не перенаправление) значение href ссылки по указанному тексту.</returns>
		internal static string GetGenuineHrefGoogle(ChromiumWebBrowserWithScreenshotSupport browserControl, string value)
		{
			// The value is prepared for the lowercased textContent on the page side.
			value = value.RemoveExtraWhitespaces().ToLower();

			string randomFunctionName = InjectedFunctionNameGenerate();

			// The first anchor whose text contains the value and that has an href wins, and
			// anchors without an href are skipped. The href is returned as written. An empty value
			// matches the first anchor that has an href.
			string javaScriptFunctionBodyText =
$@"function {randomFunctionName}() 
{{
    var links = document.getElementsByTagName(""a"");

    for (var i = 0; i < links.length; i++) 
    {{
        var elementText = (links[i].textContent || '').replace(/\s+/g,' ').trim().toLowerCase();
        if (elementText.indexOf(""{value}"") > -1)
        {{
            var href = links[i].getAttribute(""href"");
            if (href != null)
            {{
                return href;
            }}
        }}
    }} 

    return '';
}}

{randomFunctionName}();
";

			string result = ExecuteJavaScriptSafe(browserControl, javaScriptFunctionBodyText, "");

			return result;
		}

		/// <summary>
		/// Формирует случайное мнемоническое название внедряемой функции.
		/// </summary>
		/// <returns></returns>
		internal static string InjectedFunctionNameGenerate()
		{
			// The first and third parts are one random character repeated three times. For
			// example, "k", "abcde" and "z" give "kkkabcdezzz". The name becomes a JavaScript
			// function identifier, so RandomStringGenerate must give characters valid in
			// identifiers, and the first character must not be a digit. ToCharArray()[0] needs at
			// least one character.
			string firstPart = new string(RandomGenerators.RandomStringGenerate(1).ToCharArray()[0], 3);
			string secondPart = RandomGenerators.RandomStringGenerate(RandomGenerators.RandomIntGenerate(3, 7));
			string thirdPart = new string(RandomGenerators.RandomStringGenerate(1).ToCharArray()[0], 3);

			return firstPart + secondPart + thirdPart;
		}

		/// <summary>
		/// Тип сравнения значения индикаторного атрибута (равенство значению, содержит значение, начинается с указанного значения).
		/// </summary>
		public enum ComparisonType
		{
			/// <summary>
			/// Индикаторное значение должно быть равно желаемому.
			/// </summary>
			Equal,
			/// <summary>
			/// Индикаторное значение должно содержать указанный текст. Неактуально для преобразованных в картинку процессов.
			/// </summary>
			Contain,
			/// <summary>
			/// Индикаторное значение должно начинаться на указанный текст. Неактуально для преобразованных в картинку процессов.
			/// </summary>
			Start
		}
	}
}
