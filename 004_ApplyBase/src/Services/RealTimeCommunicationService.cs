/*
 * Keeps one MQTT connection, over TLS WebSockets, to an endpoint taken from IoT credentials, and
 * fans incoming messages out to per-topic callbacks. ConnectAsync fetches credentials, signs the
 * connection URL, builds a new client and re-subscribes every topic that still has callbacks. A
 * static semaphore lets only one connect run at a time. SubscribeAsync and UnsubscribeAsync keep
 * _subscribers and the broker's subscriptions in step, and they act only while connected. An
 * unexpected disconnect triggers a reconnect while the user session is valid.
 */
using System;
using System.Buffers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using Apply.Core;
using Apply.Core.Entities;
using Apply.Core.Resources;
using Apply.Base.Helpers;
using System.Security.Authentication;
using Apply.Base.Services.Interfaces;
using AWS.RequestSigner;
using MQTTnet;
using MQTTnet.Diagnostics.Logger;
using MQTTnet.Protocol;
using MQTTnet.Adapter;

namespace Apply.Base.Services;

public class RealTimeCommunicationService : IRealTimeCommunicationService, IDisposable
{
	/// <summary>
	/// Static, so the one-connect-at-a-time rule spans every instance of this service.
	/// </summary>
	private static readonly SemaphoreSlim ConnectionSemaphore = new SemaphoreSlim(1, 1);
	private readonly ICredentialService _credentialService;
	private readonly ILoggingService _loggingService;
	private readonly IApplicationContextService _applicationContextService;
	private readonly MqttClientFactory _mqttFactory;
	private readonly IMqttNetLogger _mqttNetLogger;
	private readonly IMqttClientAdapterFactory _mqttClientAdapterFactory;
	private readonly IDateTimeProvider _dateTimeProvider;
	/// <summary>
	/// Maps each topic to its callbacks and survives reconnects, so ConnectAsync can re-subscribe;
	/// a topic stays as a key with an empty list after its last callback is removed.
	/// </summary>
	private readonly Dictionary<string, List<Action<string>>> _subscribers;
	private IMqttClient _mqttClient;

	public RealTimeCommunicationService(
		ICredentialService credentialService,
		ILoggingService loggingService,
		IApplicationContextService applicationContextService,
		MqttClientFactory mqttFactory,
		IMqttNetLogger mqttNetLogger,
		IMqttClientAdapterFactory mqttClientAdapterFactory,
		IDateTimeProvider dateTimeProvider)
	{
		_credentialService = credentialService;
		_loggingService = loggingService;
		_applicationContextService = applicationContextService;
		_mqttFactory = mqttFactory;
		_mqttNetLogger = mqttNetLogger;
		_mqttClientAdapterFactory = mqttClientAdapterFactory;
		_subscribers = new Dictionary<string, List<Action<string>>>();
		_dateTimeProvider = dateTimeProvider;
	}

	/// <summary>
	/// Returns null for missing credentials, and ConnectAsync treats that as a failed connect.
	/// </summary>
	private static string GetSignedUrl(IoTCredentialEntity credentials)
	{
		if (credentials is null)
		{
			return null;
		}

		var connection = new AwsMqttConnection
		{
			Host = credentials.Endpoint,
			Region = credentials.Region,
			AccessKey = credentials.AccessKey,
			SecretKey = credentials.SecretKey
		};

		return connection.SignRequestUrl();
	}

	private void ApplicationMessageReceivedHandler(MqttApplicationMessageReceivedEventArgs obj)
	{
		var message = obj.ApplicationMessage;
		if (string.IsNullOrWhiteSpace(message?.Topic))
		{
			return;
		}

		if (!_subscribers.ContainsKey(message.Topic))
		{
			return;
		}

		// An empty payload gives null content rather than an empty string.
		var content = GetString(message.Payload.ToArray());

		foreach (var subscriber in _subscribers[message.Topic])
		{
			// Each callback runs on the thread pool, so callbacks for one message may run
			// concurrently and in any order, and their exceptions do not surface in this handler.
			Task.Run(() => subscriber(content));
		}
	}

	private static string GetString(byte[] bytes)
	{
		if (bytes is null || bytes.Length is 0)
		{
			return null;
		}

		return Encoding.UTF8.GetString(bytes);
	}

	private async Task DisconnectedHandler(MqttClientDisconnectedEventArgs obj)
	{
		// A normal disconnection, such as one from DisconnectAsync, is not retried.
		if (obj?.Reason is MqttClientDisconnectReason.NormalDisconnection)
		{
			return;
		}

		if (_mqttClient is null)
		{
			return;
		}

		if (!_applicationContextService.IsUserSessionValid())
		{
			return;
		}

		// Reuses the client's last connect options instead of going through ConnectAsync.
		await _mqttClient.ReconnectAsync();
	}

	public async Task<bool> ConnectAsync()
	{
		if (_mqttClient?.IsConnected ?? false)
		{
			return true;
		}

		if (!_applicationContextService.IsUserSessionValid())
		{
			return false;
		}

		// Waits at most 100 ms; if another connect holds the semaphore, the caller gets the
		// current connected state instead of waiting for that connect to finish.
		if (!await ConnectionSemaphore.WaitAsync(100))
		{
			return _mqttClient?.IsConnected ?? false;
		}

		try
		{
			var credentials = (await _credentialService.GetIoTKeysAsync())?.ResponseEntity;

			var signedUrl = GetSignedUrl(credentials);

			if (string.IsNullOrWhiteSpace(signedUrl))
			{
				return false;
			}

			// Each attempt that gets a signed URL builds a new client and replaces _mqttClient,
			// and the handlers are attached before ConnectAsync runs.
			_mqttClient = _mqttFactory
				.CreateMqttClient(_mqttNetLogger, _mqttClientAdapterFactory);
			_mqttClient.ApplicationMessageReceivedAsync += obj => { ApplicationMessageReceivedHandler(obj); return Task.CompletedTask; };
			_mqttClient.DisconnectedAsync += async obj => { await DisconnectedHandler(obj); };

			// Keep-alive is 30 seconds and the timeout two minutes; the client id joins the user
			// id and the current ticks so each connection gets a distinct id, and
			// CleanSession(false) asks the broker to keep session state.
			var options = new MqttClientOptionsBuilder()
				.WithWebSocketServer(webSocket => webSocket.WithUri(signedUrl))
				.WithTlsOptions(tls => tls.UseTls())
				.WithKeepAlivePeriod(TimeSpan.FromSeconds(30))
				.WithTimeout(TimeSpan.FromMinutes(2))
				.WithClientId($"{_applicationContextService.User.Id}-{_dateTimeProvider.Now.Ticks}")
				.WithCleanSession(false)
				.Build();

			await _mqttClient.ConnectAsync(options);

			// The new session starts empty, so topics that still have callbacks are subscribed again.
			foreach (var subscription in new List<KeyValuePair<string, List<Action<string>>>>(_subscribers))
			{
				// Topics whose callbacks were all removed are skipped; the loop runs over a copied
				// list, so it does not walk the live dictionary across awaits.
				if (subscription.Value.Count > 0)
				{
					await _mqttClient.SubscribeAsync(subscription.Key, MqttQualityOfServiceLevel.AtLeastOnce);
				}
			}

			return _mqttClient.IsConnected;
		}
		catch (Exception e)
		{
			// Any failure, including a credential or connect error, is logged and reported as
			// false, and the finally block always releases the semaphore taken above.
			_loggingService.Log(e);
			return false;
		}
		finally
		{
			ConnectionSemaphore.Release();
		}
	}

	public async Task DisconnectAsync()
	{
		if (_mqttClient?.IsConnected ?? false)
		{
			await _mqttClient.DisconnectAsync();
		}
	}

	public async Task SubscribeAsync(string topic, Action<string> action)
	{
		if (string.IsNullOrWhiteSpace(topic))
		{
			throw new ArgumentNullException(nameof(topic));
		}

		try
		{
			// When not connected, the call returns without recording the callback, so that
			// callback is not re-subscribed on a later connect.
			if (_mqttClient?.IsConnected is not true)
			{
				return;
			}

			// The broker subscription comes before the callback is recorded, so if it throws the
			// callback is not added and the error is only logged; the same action can be added
			// twice.
			await _mqttClient.SubscribeAsync(topic, MqttQualityOfServiceLevel.AtLeastOnce);

			if (_subscribers.ContainsKey(topic))
			{
				_subscribers[topic].Add(action);
			}
			else
			{
				_subscribers.Add(topic, new List<Action<string>> { action });
			}
		}
		catch (Exception e)
		{
			_loggingService.Log(e);
		}
	}

	public async Task UnsubscribeAsync(string topic, Action<string> action)
	{
		if (string.IsNullOrWhiteSpace(topic))
		{
			throw new ArgumentNullException(nameof(topic));
		}

		try
		{
			// When not connected, _subscribers is left untouched.
			if (_mqttClient?.IsConnected is not true)
			{
				return;
			}


			if (_subscribers.ContainsKey(topic))
			{
				// List.Remove drops only the first matching action, so an action that was added
				// twice needs two calls.
				_subscribers[topic].Remove(action);
			}

			// The broker subscription is dropped only when no callbacks remain, and also when the
			// topic was never recorded.
			if (!_subscribers.ContainsKey(topic) || _subscribers[topic].Count is 0)
			{
				await _mqttClient.UnsubscribeAsync(topic);
			}
		}
		catch (Exception e)
		{
			_loggingService.Log(e);
		}
	}

	public void Dispose()
	{
		// Releases only the current client; _subscribers and the shared semaphore stay as they
		// are.
		_mqttClient?.Dispose();
	}
}
